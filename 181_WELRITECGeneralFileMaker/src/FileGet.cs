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
        /// This list is shared and replaced at the start of each call, so each call returns only
        /// the results of its own search.
        /// </summary>
        static List<System.IO.FileInfo> lst = new List<System.IO.FileInfo>();

        public static List<FileInfo> getFile(string path, string extName)
        {
            lst = new List<System.IO.FileInfo>();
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
                        // The extension must appear in extName as a whole entry, ignoring case, so
                        // ".doc" files do not match an extName of ".docx". Files without an
                        // extension are skipped.
                        if (fl.Extension.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(extName, System.Text.RegularExpressions.Regex.Escape(fl.Extension) + "(?![A-Za-z0-9])", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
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
