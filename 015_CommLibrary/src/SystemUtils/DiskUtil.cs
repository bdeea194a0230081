using System.IO;

namespace Comm.Library.SystemUtils
{
    /// <summary>
    /// 磁盘空间
    /// </summary>
    public static class DiskUtil
    {
        /// <summary>
        /// 目录（含子目录）中所有文件的字节数；目录不存在为 0
        /// </summary>
        /// <param name="path">目录</param>
        public static long GetDirectorySize(string path)
        {
            long size = 0;
            if (!Directory.Exists(path))
            {
                return size;
            }
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            {
                size += new FileInfo(file).Length;
            }
            return size;
        }

        /// <summary>
        /// 磁盘剩余可用的字节数
        /// </summary>
        /// <param name="driveName">盘符（如 "D"、"D:\"）或盘上的路径</param>
        public static long GetFreeSpaceSize(string driveName)
        {
            if (driveName.Length > 1 && !driveName.EndsWith(":"))
            {
                driveName = Path.GetPathRoot(Path.GetFullPath(driveName));
            }
            return new DriveInfo(driveName).AvailableFreeSpace;
        }
    }
}
