/*
 * Static helpers for the transfer code. One builds an exception tagged as coming from the server;
 * the others turn byte counts and rates into short text with a unit suffix.
 */
using System;

namespace Comm.Library.FileTransfer
{
    public class CommonFunctions
    {
        public static Exception CreateServerException(string message)
        {
            Exception exception = new Exception(message);
            // DownloadTask checks for this data key to treat a failure as server-reported instead
            // of counting it as a retry.
            exception.Data.Add("ServerException", "Y");
            return exception;
        }
        public static string GetSpeed(double totalSpeed)
        {
            // Units step by 1024, so 1572864 gives 1.5M/S and 2048 gives 2K/S. Values under 1024
            // are printed unrounded with a space before the unit.
            if (totalSpeed >= 1024 * 1024)
            {
                return Math.Round(totalSpeed / 1024 / 1024, 2) + "M/S";
            }
            else if (totalSpeed >= 1024)
            {
                return Math.Round(totalSpeed / 1024, 2) + "K/S";
            }
            else
            {
                return totalSpeed + " B/S";
            }
        }
        public static string GetFileSize(double fileSize)
        {
            // Uses the same 1024 scaling as GetSpeed plus one step for gigabytes, so 1536 gives
            // 1.5K.
            if (fileSize >= 1024 * 1024 * 1024)
            {
                return Math.Round(fileSize / 1024 / 1024 / 1024, 2) + "G";
            }
            if (fileSize >= 1024 * 1024)
            {
                return Math.Round(fileSize / 1024 / 1024, 2) + "M";
            }
            else if (fileSize >= 1024)
            {
                return Math.Round(fileSize / 1024, 2) + "K";
            }
            else
            {
                return fileSize + " B";
            }
        }
        public static string GetRemainingTime(double totalSpeed, double totalLength, double totalDownloadedLength)
        {
            // A zero speed returns "0" instead of a time.
            if (totalSpeed != 0)
            {
                // Bytes left are divided by bytes per second, so 10 MB left at 1 MB/s is 10
                // seconds, shown as 00:00:10. The int cast drops fractions.
                double seconds = ((totalLength - totalDownloadedLength) / totalSpeed);
                TimeSpan remaining = new TimeSpan(0, 0, (int)seconds);
                return remaining.ToString();
            }
            else
                return "0";
        }
    }
}
