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
        /// The list is static and never cleared, so each call to getFile appends to the results of
        /// earlier calls and returns the same list instance.
        /// </summary>
        private static List<FileInfo> lst = new List<FileInfo>();

        public static List<FileInfo> getFile(string path, string extName)
        {
            getdir(path, extName);
            return lst;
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
                    // A match is a substring test of the file's extension within extName, so
                    // ".doc" matches when extName holds ".docx". A file with no extension has an
                    // empty Extension, which IndexOf finds at 0, so it is always included.
                    foreach (FileInfo f in file) //显示当前目录所有文件  
                    {
                        //多文件类型筛选（后缀前区分出大小写，但不会追改文件原始后缀名）
                        if (extName.ToLower().IndexOf(f.Extension.ToLower()) >= 0)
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
