using Comm.Library;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 文件获取器
    /// </summary>
    public class FileGet
    {
        /// <summary>
        /// The list is static and is replaced at the start of each call to getFile, so each call
        /// returns only the results of its own search.
        /// </summary>
        private static List<FileInfo> lst = new List<FileInfo>();

        public static List<FileInfo> getFile(string path, string extName)
        {
            lst = new List<FileInfo>();
            getdir(path, extName);
            return lst;
        }
        private static bool matchExt(string extName, string ext)
        {
            if (ext.Length == 0) return false;
            int i = extName.IndexOf(ext);
            while (i >= 0)
            {
                int end = i + ext.Length;
                if (end == extName.Length || !char.IsLetterOrDigit(extName[end])) return true;
                i = extName.IndexOf(ext, i + 1);
            }
            return false;
        }
        private static void getdir(string path, string extName)
        {
            try
            {
                string[] dir = Directory.GetDirectories(path);//文件夹列表  
                DirectoryInfo fdir = new DirectoryInfo(path);
                FileInfo[] file = fdir.GetFiles();
                if (file.Length != 0 || dir.Length != 0) //当前目录文件或文件夹不为空                   
                {
                    // A match needs the file's extension to appear in extName as a whole entry, so
                    // ".doc" does not match when extName holds only ".docx". A file with no extension
                    // is never included.
                    foreach (FileInfo f in file) //显示当前目录所有文件  
                    {
                        //多文件类型筛选（后缀前区分出大小写，但不会追改文件原始后缀名）
                        if (matchExt(extName.ToLower(), f.Extension.ToLower()))
                        {
                            lst.Add(f);
                        }
                    }
                    foreach (string d in dir)
                    {
                        getdir(d,extName);     //递归  
                    }
                }
            }
            catch (Exception ex)
            {
                // An error at any depth is logged and rethrown, which ends the whole search.
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }
    }
}
