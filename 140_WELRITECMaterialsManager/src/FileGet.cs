using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library;

namespace WELRITEC.MaterialsManager
{
     public class FileGet
    {
        private static List<FileInfo> lst = new List<FileInfo>();
        /// <summary>
        /// Searches path and all of its subfolders depth-first and returns the matching files.
        /// </summary>
        public static List<FileInfo> getFile(string path, string extName)
        {
            lst = new List<FileInfo>();
            getdir(path, extName);
            return lst;
        }



        private static void getdir(string path, string extName)
        {
            try
            {
                string[] direcs = System.IO.Directory.GetDirectories(path);
                DirectoryInfo info = new DirectoryInfo(path);
                FileInfo[] files = info.GetFiles();
                if (files.Length != 0 || direcs.Length != 0)
                {
                    foreach (FileInfo file in files)
                    {
                        // The file's extension must appear inside extName as a whole entry,
                        // ignoring case. One extName such as ".doc.docx" therefore accepts several
                        // extensions, while ".docx" alone does not accept ".doc" and a file without
                        // an extension is skipped.
                        if (file.Extension.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(extName, System.Text.RegularExpressions.Regex.Escape(file.Extension) + "(?![A-Za-z0-9])", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            lst.Add(file);
                        }
                    }
                    foreach (string direc in direcs)
                    {
                        getdir(direc, extName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any folder access error is logged and rethrown, which ends the whole search.
                LogHelper.WriteLog(ex.Message);

                throw ex;
            }



        }


    }
}
