using Comm.Library;
using WELRITEC.BaseLibrary;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.GeneralFileMaker
{
    public class FileGet
    {
        /// <summary>
        /// This list is shared and never cleared, so each call appends to earlier results and
        /// returns the same list.
        /// </summary>
        static List<System.IO.FileInfo> lst = new List<System.IO.FileInfo>();

        public static List<FileInfo> getFile(string path, string extName)
        {
            getdir(path, extName);
            return lst;
        }

        //递归方法
        private static void getdir(string path, string extName)
        {
            try
            {
                string[] subdir = Directory.GetDirectories(path);
                System.IO.DirectoryInfo dirinfo = new DirectoryInfo(path);


                FileInfo[] subFile = dirinfo.GetFiles();
                if (subFile.Length != 0 || subdir.Length != 0)
                {
                    foreach (FileInfo fl in subFile)
                    {
                        // This is a case-insensitive substring test. If extName is ".docx", ".doc"
                        // files match too. Files without an extension are skipped.
                        if (fl.Extension.Length > 0 && extName.ToLower().IndexOf(fl.Extension.ToLower()) >= 0)
                        {
                            lst.Add(fl);    //添加到集合
                        }
                    }
                    foreach (string s in subdir)
                    {
                        getdir(s, extName);
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so one unreadable folder aborts the whole
                // walk.
                LogHelper.WriteLog(e.Message);
                throw e;  
            }
        }
    }
}
