/*
 * Reports file sizes in 1024-based units, strips characters from file names, and computes a file's
 * MD5 hash as hexadecimal text. Size reporting runs in three steps. GetFileByteSize reads the byte
 * length, GetFileSizeUnitMode picks the largest unit whose quotient is at least 1, and
 * GetFileSizeByUnitMode divides by that unit's factor. The string overloads then format the result
 * to two decimals and append the enum member name. The divisors KBCount through TBCount are static
 * doubles, so every division keeps its fraction.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Comm.Library.SystemUtils
{ 
    /// <summary>
    ///  文件工具辅助类，可以获取文件大小等信息
    /// </summary>
    public sealed class FileUtil
    {
        /// <summary>
        /// K值，1024
        /// </summary>
        private static double KBCount = 1024;

        /// <summary>
        /// M值，1024*1024
        /// </summary>
        private static double MBCount = KBCount * 1024;

        /// <summary>
        /// G值，1024*1024*1024
        /// </summary>
        private static double GBCount = MBCount * 1024;

        /// <summary>
        /// T值，1024*1024*1024*1024
        /// </summary>
        private static double TBCount = GBCount * 1024;

        /// <summary>
        /// 文件名命名中不允许使用的特殊字符
        /// </summary>
        public static string FileNameSpecialChars = "\\/:*?\"<>|\r\n";

        /// <summary>
        /// 获取指定路径文件的大小(带单位字符串形式)
        /// </summary>
        /// <param name="fileFullPath">文件的绝对路径，包括文件名</param>
        /// <returns>根据原文件大小自动调整单位，到文件大小字符串形式</returns>
        public static string GetFileSizeString(string fileFullPath)
        {
            long byteSizeCount = GetFileByteSize(fileFullPath);
            SizeUnitEnum sizeUnitMode = GetFileSizeUnitMode(byteSizeCount);
            //获取指定数量的初始单位(Byte)单位，按合适的单位(eg.GB、M、KB)进行换算返回文件大小
            double fileSize = GetFileSizeByUnitMode(byteSizeCount, sizeUnitMode);
            // Example: 1536 bytes selects KB, divides to 1.5 and becomes "1.50KB". The decimal
            // separator follows the current culture.
            string fileSizeStr = fileSize.ToString("0.00") + sizeUnitMode.ToString();
            return fileSizeStr;
        }

        /// <summary>
        /// 获取指定文件大小的大小(带单位字符串形式)
        /// </summary>
        /// <param name="fileSize">文件大小</param>
        /// <returns>根据原文件大小自动调整单位，到文件大小字符串形式</returns>
        public static string GetFileSizeString(long fileSize)
        {
            SizeUnitEnum sizeUnitMode = GetFileSizeUnitMode(fileSize);
            //获取指定数量的初始单位(Byte)单位，按合适的单位(eg.GB、M、KB)进行换算返回文件大小
            double fileSizeCount = GetFileSizeByUnitMode(fileSize, sizeUnitMode);
            // Works like the path overload but from a given byte count, so no file is touched; 0
            // gives "0.00Byte".
            return fileSizeCount.ToString("0.00") + sizeUnitMode.ToString(); ;
        }

        /// <summary>
        /// 获取文件大小应该使用的单位
        /// </summary>
        /// <param name="sizeCount">文件大小字节数</param>
        /// <returns>文件大小使用的单位</returns>
        public static SizeUnitEnum GetFileSizeUnitMode(long sizeCount)
        {
            // A negative count fails this test and every later one, because dividing it never
            // yields at least 1, so it reaches the Byte fallback at the end.
            if(sizeCount >= 0 && sizeCount < 1024)
			{
                return SizeUnitEnum.Byte;
            }
            // Each step divides by the next power of 1024 and accepts the unit when the quotient
            // lies in [1, 1024). For example, 5,242,880 bytes gives 5120 here and fails, then
            // gives 5 at the MB step.
            double tempFileSize = (sizeCount / KBCount);
            if (tempFileSize >= 1 && tempFileSize < 1024)
            { 
                return SizeUnitEnum.KB;
            }
            tempFileSize = (sizeCount / MBCount);
            if (tempFileSize >= 1 && tempFileSize < 1024)
            {
                return SizeUnitEnum.MB;
            }
            tempFileSize = (sizeCount / GBCount);
            if (tempFileSize >= 1 && tempFileSize < 1024)
            {
                return SizeUnitEnum.GB;
            }
            // TB has no upper bound, so anything of 1024 GB or more is reported in TB.
            tempFileSize = (sizeCount / TBCount);
            if (tempFileSize >= 1)
            {
                return SizeUnitEnum.TB;
            }
            return SizeUnitEnum.Byte;
        }

        /// <summary>
        /// 获取指定路径文件的大小(数字形式)
        /// </summary>
        /// <param name="fileFullPath">指定文件的全路径</param>
        /// <returns>返回文件的根据文件大小形式变化数字形式，默认返回与sizeUnitMode对应</returns>
        public static double GetFileSize(string fileFullPath)
        {
            long byteSizeCount = 0;
            byteSizeCount = GetFileByteSize(fileFullPath);
            SizeUnitEnum sizeUnitMode = GetFileSizeUnitMode(byteSizeCount);
            return GetFileSizeByUnitMode(byteSizeCount, sizeUnitMode);
        }

        /// <summary>
        /// 获取指定数量的初始单位(Byte)单位，按合适的单位(eg.GB、M、KB)进行换算返回文件大小
        /// </summary>
        /// <param name="sizeCount">文件初始大小Byte</param>
        /// <param name="sizeUnitMode">需要转换为的文件大小单位</param>
        /// <returns>指定单位模式下大小</returns>
        public static double GetFileSizeByUnitMode(long sizeCount, SizeUnitEnum sizeUnitMode)
        {
            // Because this starts from the raw count, Byte or any unit not listed returns the byte
            // count unchanged as a double.
            double fileSize = sizeCount;
            switch(sizeUnitMode)
            {
                case SizeUnitEnum.KB:
                    fileSize = sizeCount / KBCount;
                    break;
                case SizeUnitEnum.MB:
                    fileSize = sizeCount / MBCount;
                    break;
                case SizeUnitEnum.GB:
                    fileSize = sizeCount / GBCount;
                    break;
                case SizeUnitEnum.TB:
                    fileSize = sizeCount / TBCount;
                    break;
            }
            return fileSize;
        }

        /// <summary>
        /// 获取指定文件的字节大小Byte
        /// </summary>
        /// <param name="fileFullPath">文件全路径</param>
        /// <returns>文件Byte</returns>
        private static long GetFileByteSize(string fileFullPath)
        {
            // FileInfo.Length throws FileNotFoundException when the path names no existing file,
            // and that exception passes up through every size method that calls this one.
            FileInfo objFi = new FileInfo(fileFullPath);
            return objFi.Length;
        }

        /// <summary>
        /// 得到替换了特殊字符的文件名
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>替换了特殊字符的文件名</returns>
        public static string TrimFileNameSpecialChars(string fileName)
        {
            // Every occurrence of each character in FileNameSpecialChars, carriage return and line
            // feed included, is removed with nothing put in its place, so the result may be empty.
            foreach (Char c in FileNameSpecialChars)
            {
                fileName = fileName.Replace(c.ToString(), "");
            }
            return fileName;
        }

        /// <summary>
        ///根据文件创建MD5值。
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static string CretaeMD5(string fileName)
        {
            // Any open or read error is rethrown from the catch, so a failure reaches the caller
            // as an exception rather than as this empty string.
            string md5Str = string.Empty;
            try
            {
                //使用using的作用是不管发生了什么，and all internal resources are released.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (MD5 md5 = new MD5CryptoServiceProvider())
                    {
                        // The whole file is hashed from the start of the freshly opened stream.
                        // FileShare.Read lets other readers keep the file open meanwhile.
                        byte[] values =md5.ComputeHash(fs);
                        md5Str = ByteArrayToHexString(values);
                    }
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return md5Str;
        }

        /// <summary>
        /// 转为16进制数据字符串
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static string ByteArrayToHexString(byte[] values)
        {
            //StringBuilder类的作用，首先StringBuilder是一个可变字符串类，我们可以把他看作是一个对象容器，这里的可变是指StringBuilder对象的字符内容是可变的，在一般情况下，以Append结尾的均为追加构造字符串。
            StringBuilder sb = new StringBuilder();
            foreach (byte b in values)
            {
                // X2 writes each byte as two uppercase hex digits with a leading zero, e.g. 10
                // becomes "0A". The 16-byte MD5 result therefore becomes 32 characters.
                sb.AppendFormat("{0:X2}", b);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将文件名中非法的字符转换掉.<br />
        /// windows文件名中 ： \ / : * ? " < > | 这9个字符不能用在文件名中，而且不能为空字符串。
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>文件名</returns>
        public static string RemoveInvalidFileNameChars(string fileName)
        {
            // Unlike FileNameSpecialChars, this set comes from the running platform, so the
            // characters removed can differ between operating systems.
            char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
            foreach (char c in invalidFileNameChars)
            {
                fileName = fileName.Replace(c.ToString(), "");
            }
            return fileName;
        }
    }
}
