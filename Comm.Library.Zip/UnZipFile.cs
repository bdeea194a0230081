using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Comm.Library.Zip
{
    /// <summary>
    /// 解压文件
    /// </summary>
    public class UnZipFile
    {
        /// <summary>
        /// 解压：args[0] 压缩包，args[1] 目标文件夹
        /// </summary>
        public void UnZip(string[] args)
        {
            UnZip(args[0], args[1]);
        }

        public void UnZip(string zipFileName, string targetDirectory)
        {
            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }
            new FastZip().ExtractZip(zipFileName, targetDirectory, null);
        }

        /// <summary>
        /// 只解压名称符合正则表达式的项
        /// </summary>
        public void ExtractFile(string zipFileName, string fileFilter, string targetDirectory)
        {
            new FastZip().ExtractZip(zipFileName, targetDirectory, fileFilter);
        }
    }
}
