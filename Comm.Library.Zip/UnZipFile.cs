using System.IO;
using ICSharpCode.SharpZipLib.Core;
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
        /// 只解压名称符合正则表达式的项，直接放在目标文件夹中（不按包内路径建子文件夹）
        /// </summary>
        public void ExtractFile(string zipFileName, string fileFilter, string targetDirectory)
        {
            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }
            NameFilter filter = new NameFilter(fileFilter);
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFileName))
            {
                foreach (ZipEntry entry in zip)
                {
                    if (!entry.IsFile || !filter.IsMatch(entry.Name))
                        continue;
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(Path.Combine(targetDirectory, Path.GetFileName(entry.Name))))
                    {
                        input.CopyTo(output);
                    }
                }
            }
        }
    }
}
