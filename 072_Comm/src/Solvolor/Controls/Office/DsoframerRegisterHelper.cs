/*
 * Checks whether one fixed COM class id is present under HKEY_CLASSES_ROOT\CLSID, and registers or
 * unregisters a component file by running regsvr32 silently. Register(file, overwrite) asks
 * IsRegistered first and skips regsvr32 when overwrite is false and the class is already present.
 * Register and UnRegister each block until regsvr32 exits, and they count only exit code 0 as
 * success.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace Solvolor.Controls.Office
{
    /// <summary>
    /// Has only static members and keeps no state, so each call reads the registry again or starts
    /// a fresh regsvr32 process.
    /// </summary>
    public sealed class DsoframerRegisterHelper
    {
        /// <summary>
        /// 是否已经注册
        /// </summary>
        /// <returns></returns>
        public static bool IsRegistered() 
        {
            // Only this hard-coded class id is checked, so registering a file that exposes a
            // different class leaves this returning false.
            return IsRegistered("00460182-9E5E-11d5-B7C8-B8269041DD57");
        }

        private static bool IsRegistered(string clsid)
        {
            Debug.Assert(!String.IsNullOrEmpty(clsid), "clsid 不应该为空");

            bool ret = false;

            // The doubled braces in the format string give literal braces, so the id abc becomes
            // the key path CLSID\{abc}.
            string regKey = String.Format(@"CLSID\{{{0}}}", clsid);
            // The key is opened read-only because only its existence matters, and it is closed at
            // once so no handle is kept.
            RegistryKey dk = Registry.ClassesRoot.OpenSubKey(regKey);
            if (dk != null)
            {
                ret = true;
                dk.Close();
            }
            return ret;
        }

        public static bool Register(string file,bool overwrite)
        {
            bool ret = false;
            if (overwrite)
            {

                // With overwrite set, regsvr32 runs even if the class is already registered.
                ret = Register(file);
            }
            else
            {
                if (!IsRegistered())
                {
                    ret=Register(file);
                }
                else
                {
                    // An existing registration counts as success without looking at the file,
                    // which is not checked to exist on this path.
                    ret = true;
                }
            }

            return ret;

        }

        /// <summary>
        /// 注册
        /// </summary>
        public static bool Register(string file)
        {
            Debug.Assert(!String.IsNullOrEmpty(file), "file 不应该为空");

            bool ret = false;

            // A quote in the path would end the quoted argument built below, so such a path is
            // refused and reported as failure.
            if (file != null && file.Contains("\"")) return ret;

            string fileRegSvr32 = @"""" + file + @"""";
            // /s suppresses regsvr32's message boxes, so the exit code is the only result.
            // Process.Start returns null when no process is started, and that case is reported as
            // failure.
            Process proc = Process.Start("regsvr32", fileRegSvr32 + @" /s");
            if (proc != null)
            {
                // Blocks the caller, with no timeout, until regsvr32 finishes.
                proc.WaitForExit();
                if (proc.HasExited)
                {
                    int exitCode = proc.ExitCode;
                    if (exitCode == 0)
                    {
                        ret = true;
                    }
                }
                proc.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// 卸载
        /// </summary>
        /// <returns>是否成功</returns>
        public static bool UnRegister(string file)
        {
            Debug.Assert(!String.IsNullOrEmpty(file), "file 不应该为空");
            bool ret = false;

            if (file != null && file.Contains("\"")) return ret;

            string fileRegSvr32 = @"""" + file + @"""";
            // /u makes regsvr32 unregister the file; the rest follows Register step for step.
            Process proc = Process.Start("regsvr32", fileRegSvr32 + @" /s /u");
            if (proc != null)
            {
                proc.WaitForExit();
                if (proc.HasExited)
                {
                    int exitCode = proc.ExitCode;
                    if (exitCode == 0)
                    {
                        ret = true;
                    }
                }
                proc.Dispose();
            }

            return ret;
        }

    }
}
