/*
 * A TraceListener that appends trace output to one log file per day in a logs folder under the
 * work path from GetWorkPath. Events pass through one shared static TraceSwitch. Write appends raw
 * text and WriteLine adds a timestamp. The object overload formats exceptions with message and
 * stack trace before handing off to WriteLine. Every write resolves the path again, so output
 * moves to a new file when the day changes and a deleted folder is recreated.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BookMarkManager
{
    /// <summary>
    /// 辅助类：日志信息
    /// </summary>
    public class LogHelper : TraceListener
    {
        /// <summary>
        /// 初始化日志等级
        /// </summary>
        public LogHelper()
        {
            // The switch is static, so creating any listener raises an Off level to Error for
            // every user of LogHelper.TraceSwitch; a level set earlier is kept.
            if (TraceSwitch.Level == TraceLevel.Off)
            {
                TraceSwitch.Level = TraceLevel.Error;
            }
        }

        /// <summary>
        /// 跟踪开关变量
        /// </summary>
        public static TraceSwitch TraceSwitch = new TraceSwitch("TraceLevel", string.Empty);

        /// <summary>
        /// 获取文件路径
        /// </summary>
        private string FilePath
        {
            get
            {
                //获取日志的保存路径
                string logPath = string.Empty;

                //如果没有设置过，则从工作目录下载相对文件夹目录寻找
                if (string.IsNullOrEmpty(logPath))
                {
                    // logPath starts empty, so this branch is always taken and the folder always
                    // comes from GetWorkPath.
                    string path = FrmForWordMainControl.FrmMainControlManager().GetWorkPath();

                    logPath = path + @"\logs\";
                }

                //去掉头尾空格
                logPath = logPath.Trim();

                //如果目录不存在，则创建
                if (!Directory.Exists(logPath))
                {
                    Directory.CreateDirectory(logPath);
                }

                // The file name is the current day as yyyyMMdd, so all writes made on one day
                // share a file.
                string filePath = string.Format("{0}\\{1}.log", logPath, DateTime.Now.ToString("yyyyMMdd"));
                return filePath;
            }
        }

        #region 重构父类方法

        /// <summary>
        /// 重写Write方法
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message)
        {
            File.AppendAllText(this.FilePath, message);
        }

        /// <summary>
        /// 重写WriteLine方法
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message)
        {
            File.AppendAllText(this.FilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss    ") + message + Environment.NewLine);
        }

        /// <summary>
        /// 重写TraceEvent方法
        /// </summary>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            // TraceLevel counts 0 to 4, while TraceEventType is a bit flag (Critical 1, Error 2,
            // Warning 4, Information 8, Verbose 16). The shift maps a level to its highest allowed
            // event: Error gives 2, which passes Critical and Error; Warning gives 4; Verbose
            // gives 16 and passes all.
            if ((1 << (int)LogHelper.TraceSwitch.Level) >= (int)eventType) //防止记录的信息等级还未写入日志信息文件
            {
                base.TraceEvent(eventCache, source, eventType, id, message);
            }
        }

        /// <summary>
        /// 重写Write带参数的方法
        /// </summary>
        public override void Write(object o, string category)
        {
            string outputString = "";

            if (!string.IsNullOrEmpty(category))
            {
                outputString = category + " : ";
            }

            if (o is Exception)
            {
                Exception ex = (Exception)o;

                outputString = outputString + ex.Message + Environment.NewLine;

                outputString += ex.StackTrace;
            }
            else if (o != null)
            {
                outputString = outputString + o.ToString();
            }

            // A null object with no category still writes a timestamped empty line.
            this.WriteLine(outputString);
        }
        #endregion
    }
}
