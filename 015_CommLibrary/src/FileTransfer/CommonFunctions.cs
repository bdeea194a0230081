/*
 * Formats transfer figures as text: speeds and sizes scaled by 1024 to K, M or G with two
 * decimals, and remaining time as a TimeSpan string. It also builds exceptions marked as
 * server-side through their Data dictionary.
 */
using System;

namespace Comm.Library.FileTransfer
{
    public class CommonFunctions
    {
        public static Exception CreateServerException(string message)
        {
            Exception exception = new Exception(message);
            // The exception is new, so the key cannot already exist; callers can check
            // Data["ServerException"] to tell server errors apart.
            exception.Data.Add("ServerException", "Y");//服务器端发生的异常栈要标识一下
            return exception;
        }

        /// <summary>
        /// 计算传输速度
        /// </summary>
        /// <param name="totalSpeed"></param>
        /// <returns></returns>
        public static string GetSpeed(double totalSpeed)
        {
            // Example: 1572864 gives "1.5M/S"; below 1024 the raw value is printed with a space
            // before B/S, unlike the scaled units.
            if (totalSpeed >= 1048576)
            {
                return Math.Round(totalSpeed / 1048576.0,2) + "M/S";
            }
            else if (totalSpeed >= 1024)
            {
                return Math.Round(totalSpeed / 1024.0, 2) + "K/S";
            }
            else
            {
                return totalSpeed + " B/S";
            }
        }

        /// <summary>
        /// 计算文件大小
        /// </summary>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static string GetFileSize(double fileSize)
        {
            // Thresholds are 1024-based; for example, 1536 gives "1.5K" and 1073741824 gives "1G".
            if (fileSize >= 1048576.0 * 1024)
            {
                return Math.Round(fileSize / (1048576.0 * 1024), 2) + "G";
            }
            else if (fileSize >= 1048576) //1048576=1024×1024
            {
                return Math.Round(fileSize / 1048576.0,2) + "M";
            }
            else if (fileSize >= 1024)
            {
                return Math.Round(fileSize / 1024.0, 2) + "K";
            }
            else
            {
                return fileSize + " B";
            }
        }

        /// <summary>
        /// 计算剩余下载时间
        /// </summary>
        /// <param name="totalSpeed"></param>
        /// <param name="totalLength"></param>
        /// <param name="totalDownloadedLength"></param>
        /// <returns></returns>
        public static string GetRemainingTime(double totalSpeed, double totalLength, double totalDownloadedLength)
        {
            if (totalSpeed != 0)
            {
                // Example: 5242880 bytes left at 1048576 per second gives 5 seconds, "00:00:05";
                // the int cast drops fractions, and large values roll into hours or days.
                double totalTime = (totalLength - totalDownloadedLength) / totalSpeed;  //剩余时间总秒数
                TimeSpan spentTimeSpan = new TimeSpan(0, 0, (int)totalTime);
                return spentTimeSpan.ToString();
            }

            // Zero speed returns "0" instead of dividing by zero.
            return "0";
        }
    }
}
