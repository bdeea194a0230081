/*
 * Runs the executable at a given path with the argument " /S ", waits for it to finish, and maps
 * its exit code to a bool.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System;

namespace WELRITEC.BaseLibrary
{
    public class InstallHelper
    {

        public static bool InstallGXTBGJ(string path)
        {
            string fileName = "";
            // A null or empty path skips launching and returns false.
            if (!String.IsNullOrEmpty(path))
            {
                try
                {

                    using (Process p = new Process())
                    {
                        p.StartInfo.FileName = path;
                        fileName = " /S ";
                        p.StartInfo.Arguments = fileName;
                        p.Start();
                        p.WaitForExit();
                        // Any nonzero exit code returns true, and 0 returns false.
                        if (p.ExitCode != 0)
                            return true;
                        else
                            return false;
                    }

                }
                catch (Exception e)
                {
                    MessageBox.Show("安装程序失败！" + e.Message);
                    // A failed launch exits the host process with code 0, so the final false is
                    // reached only for an empty path.
                    Environment.Exit(0);
                }
            }
            return false;
        }

    }
}
