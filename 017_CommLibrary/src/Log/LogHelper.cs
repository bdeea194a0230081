/*
 * Wraps log4net behind two named loggers: "loginfo" for informational text and "logerror" for
 * messages with exceptions. InitLog loads the XML configuration. WriteLog(string) removes any
 * accessToken value before logging, choosing form-style or JSON-style stripping from the shape of
 * the text. The two exception handlers send unhandled exceptions to the error logger.
 * ChangeLog4netLogFileName points a logger's rolling file appenders at a new file, and
 * GetLogFullPath builds a year/month path, storing the subfolder in the shared log_subdir field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;

using log4net;
using log4net.Core;
using log4net.Appender;
using log4net.Config;
namespace Comm.Library.Log
{
    /// <summary>
    /// 日志管理工具类
    /// </summary>
    public sealed class LogHelper
    {
        public static readonly ILog loginfo = LogManager.GetLogger("loginfo");
        public static readonly ILog logerror = LogManager.GetLogger("logerror");

        private static string log_subdir;
        private static string log_root_directory = AppDomain.CurrentDomain.BaseDirectory + "log";

        /// <summary>
        /// 更改日志的输出文件
        /// </summary>
        /// <param name="iLog"></param>
        /// <param name="fileName"></param>
        public static void ChangeLog4netLogFileName(ILog iLog, string fileName) 
        { 
            // The as-cast leaves any ILog that is not a LogImpl untouched.
            LogImpl l = iLog as LogImpl; 
            if (l != null) {
                log4net.Repository.Hierarchy.Logger el = (log4net.Repository.Hierarchy.Logger)l.Logger;
                AppenderCollection aColl = el.Appenders;
                // Only appenders attached directly to this logger are visited, not ones inherited
                // from parent or root loggers.
                for (int icount = 0; icount < aColl.Count; icount++)
                {
                    // Appenders of other types are skipped.
                    log4net.Appender.RollingFileAppender rAppender = aColl[icount] as log4net.Appender.RollingFileAppender;
                    if (rAppender != null)
                    {
                        rAppender.File = fileName;                                            //更改文件名称
                        if (!File.Exists(fileName))
                        {//如果不存在则新建
                            // File.Create returns an open FileStream, and disposing it releases
                            // the handle so the new StreamWriter can open the same file.
                            File.Create(fileName).Dispose();
                        }
                        //改变Writer的值,不改变的话输出的日志的文件名仍然是之前的名称 
                        rAppender.Writer = new StreamWriter(rAppender.File, rAppender.AppendToFile, rAppender.Encoding); 
                    }
                }
            }
        }

        /// <summary>
        /// 初始化文件日志
        /// </summary>
        public static void InitLog()
        {
            // With no arguments, log4net reads its section from the application's configuration
            // file.
            log4net.Config.XmlConfigurator.Configure();
        }

        public static void WriteLog(string info)
        {
            // Nothing is sanitized or written when info logging is disabled.
            if (loginfo.IsInfoEnabled)
            {
                // The match is case-sensitive, so only the exact key "accessToken" triggers
                // stripping.
                if (info.Contains("accessToken"))
                {
                    // A '&', or text with no double quote, is taken to mean form-encoded data;
                    // anything else is treated as JSON.
                    if (info.Contains("&") || !info.Contains("\""))
                    {
                        //post
                        info = WipeOffToken(info);
                    }
                    else
                    {
                        //json
                        info = JsonWipeOffToken(info);
                    }
                    loginfo.Info(info);
                }
                else
                {
                    loginfo.Info(info);
                }
            }
        }
        /// <summary>
        /// Both the message and the exception go to the error logger.
        /// </summary>
        public static void WriteLog(string info, Exception se)
        {
            if (logerror.IsErrorEnabled)
            {
                logerror.Error(info, se);
            }
        }

        // 取得记录日志的全路径
        private static string GetLogFullPath
        {
            get
            {
                // The last extension is dropped, so "App.exe" becomes "App".
                string applicationName = AppDomain.CurrentDomain.FriendlyName;
                if ((applicationName.LastIndexOf('.') >= 0))
                    applicationName = applicationName.Substring(0, applicationName.LastIndexOf('.'));
                int logyear = DateTime.Now.Year;
                int logmonth = DateTime.Now.Month;
                // The month is not zero-padded, so month 3 gives the folder "3", not "03".
                string directory = logyear + "\\" + logmonth;
                                // Every read of the property overwrites the shared static field.
                                log_subdir = directory;

                // The result is root\year\month\App.log.yyyy-MM-dd.txt.
                return log_root_directory + '\\' + log_subdir + "\\" + applicationName + ".log." + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            }
        }

        /// <summary>
        /// The signature matches ThreadExceptionEventHandler, so this can be attached to a UI
        /// thread-exception event.
        /// </summary>
        public static void AppThreadException(object source, ThreadExceptionEventArgs e)
        {
            WriteLog("异常", e.Exception);
        }

        //内部未捕获异常处理 
        public static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // The direct cast throws if ExceptionObject is not an Exception.
            System.Exception e = (System.Exception)args.ExceptionObject;

            WriteLog("异常", e);
        }



        //json的传参方式需要处理，所要处理token参数写入到日志里面的情况
        #region 写入日志时去掉token
        /// <summary>
        /// 去token处理
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private static string JsonWipeOffToken(string param)
        {
            try
            {
                if (param != null)
                {
                    // Starting one character before the key takes in its opening quote.
                    int index = param.IndexOf("accessToken");
                    int mindex = param.IndexOf(",", index);
                    string str = null;
                    if (mindex != -1)
                    {
                        // For {"accessToken":"abc","x":1}, the key starts at 2 and the comma is at
                        // 20, so the substring runs from 1 with length 20 to give
                        // "accessToken":"abc", and the result is {"x":1}.
                        str = param.Substring(index - 1, mindex - index + 2);
                    }
                    else
                    {
                        // With no later comma, the removed span runs from the quote before the key
                        // through the final double quote in the text.
                        mindex = param.LastIndexOf("\"");
                        str = param.Substring(index - 1, mindex - index + 2);
                    }
                    // Replace removes every occurrence of that span, not only the first.
                    return param.Replace(str, "");
                }
                return param;
            }
            catch (Exception)
            {
                // Any failure, such as an out-of-range substring, logs the text unchanged.
                return param;
            }
        }
        /// <summary>
        /// post传参获取token
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private static string WipeOffToken(string param)
        {
            try
            {
                if (param != null)
                {
                    List<string> list = new List<string>(param.Split('&'));
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < list.Count;i++ )
                        {
                            string s = list[i];
                            int index = s.IndexOf('=');
                            // Segments without '=' are kept as they are.
                            if (index == -1) continue;
                            string key = s.Substring(0, index);

                            // Only the exact key is removed, so "a=1&accessToken=xyz&b=2" becomes
                            // "a=1&b=2".
                            if (key == "accessToken")
                            {
                                list.RemoveAt(i);
                                // Stepping back makes the element that shifted into slot i get
                                // checked on the next pass.
                                i--;
                            }
                        }
                        // The remaining segments are joined with '&' between them.
                        return string.Join("&", list.ToArray());
                    }
                    return param;
                }
                // Null input stays null.
                return null;
            }
            catch (Exception)
            {
                return param;
            }
        }

        #endregion
    }
}
