/*
 * File helpers. FileIsUsed tests whether a file can be opened exclusively for read and write.
 * CretaeMD5 hashes a file's bytes with MD5 and returns them as an uppercase hex string, built by
 * ByteArrayToHexString.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Comm.Library;

namespace WELRITEC.BaseLibrary {
    public sealed class FileUtil {
        ///<summary>
        ///判断文件是否被占用
        ///</summary>
        ///<param name="fileFullName">文件完整路径</param>
        ///<returns>true-文件被占用,false-文件未被占用</returns>
        public static bool FileIsUsed(string fileFullName) {
            bool result = false;
            // A file that does not exist counts as not in use.
            if (!System.IO.File.Exists(fileFullName)) {
                result = false;
            }
            else {
                System.IO.FileStream fs = null;
                try {
                    //打开(独占)文件以进行读写
                    fs = System.IO.File.Open(fileFullName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                    // 如果能够(独占)打开此文件，则代表文件未被其他进程占用
                    result = false;
                }
                catch (System.IO.IOException ex) {
                    LogHelper.WriteLog("异常", ex);
                    //否则是其他进程正在使用此文件
                    result = true;
                }
                catch (Exception exc) {
                    // Any other failure, such as access denied, is also reported as in use.
                    LogHelper.WriteLog("异常", exc);
                    result = true;
                }
                finally {
                    if (fs != null) {
                        fs.Close();
                    }
                }
            }
            return result;
        }

        public static string CretaeMD5(string fileName) {
            string strRet = string.Empty;
            try {
                // FileShare.Read lets other readers keep the file open while it is hashed; writers
                // block the open.
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (System.Security.Cryptography.MD5CryptoServiceProvider md5Handler = new MD5CryptoServiceProvider()) {
                    byte[] bytes = md5Handler.ComputeHash(fs);
                    strRet = ByteArrayToHexString(bytes);
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception exp) {
                throw exp;
            }
            return strRet;
        }

        private static string ByteArrayToHexString(byte[] values) {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in values) {
                // X2 writes two uppercase hex digits per byte, so the 16-byte MD5 result becomes
                // 32 characters; byte 10 gives "0A".
                sb.AppendFormat("{0:X2}", b);
            }
            return sb.ToString();
        }
    }
}
