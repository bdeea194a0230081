#region Usings
using System;
using System.Runtime.Remoting;
using System.Text;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
#endregion

namespace Comm.Library
{
    /// <summary> 
    /// Logging helper based on log4net.
    /// </summary>
    public sealed class LogHelper
    {
        #region Log settings

        #region Fields
        /// <summary>
        /// Logger for information messages.
        /// </summary>
        public static readonly ILog loginfo = LogManager.GetLogger("loginfo");  
        /// <summary>
        /// Logger for error messages.
        /// </summary>
        public static readonly ILog logerror = LogManager.GetLogger("logerror");
        /// <summary>
        /// Root directory of the log files.
        /// </summary>
        private static string log_root_directory = AppDomain.CurrentDomain.BaseDirectory + @"log";
        /// <summary>
        /// Sub directory of the current log file.
        /// </summary>
        private static string log_subdir;
        /// <summary>
        /// Full path of the current log file, named with the date as yyyy-MM-dd.
        /// </summary>
        private static string GetLogFullPath
        {
            get
            {
                #region
                string appname = AppDomain.CurrentDomain.FriendlyName;
                // The last extension is dropped from the domain name, so a domain named "Tool.exe"
                // gives "Tool", and a name without a dot is kept whole.
                if (appname.LastIndexOf('.') >= 0)
                    appname = appname.Substring(0, appname.LastIndexOf('.'));
                int year = DateTime.Now.Year;
                int month = DateTime.Now.Month;
                // The month is not zero padded, so March 2024 gives "2024\3".
                string str_subdir = year + "" + '\\' + month;
                // Reading this property also overwrites log_subdir with the current year and
                // month.
                log_subdir = str_subdir;
                return log_root_directory + '\\' + log_subdir + "\\"+ appname + ".log." + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                #endregion
            }
        }
        #endregion
        #endregion

        #region Methods

        public static void InitLog()
        {
            // Reads the log4net section of the application configuration file and should run
            // before the first entry is written.
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Writes an information message.
        /// </summary>
        /// <param name="info"></param>
        public static void WriteLog(string info)
        {
            if (loginfo.IsInfoEnabled)
            {
                loginfo.Info(info);
            }
        }
        /// <summary>
        /// Writes an error message.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="se"></param>
        public static void WriteLog(string info, Exception se)
        {
            if (logerror.IsErrorEnabled)
            {
                logerror.Error(info,se);
            }
        }

        /// <summary>
        /// Changes the file name of the rolling file appenders of a logger.
        /// </summary>
        /// <param name="iLog"></param>
        /// <param name="fileName"></param>
        public static void ChangeLog4netLogFileName(ILog iLog, string fileName)
        {
            // Only the log4net implementation exposes its appenders; any other ILog is left
            // unchanged.
            LogImpl log = iLog as LogImpl;
            if (log != null)
            {
                // Only appenders attached directly to this logger are changed, not those inherited
                // from parent loggers.
                var lsAppender = ((Logger) log.Logger).Appenders;
                for (int i = 0; i < lsAppender.Count; i++)
                {
                    RollingFileAppender rollFileAppender = lsAppender[i] as RollingFileAppender;
                    if (rollFileAppender != null)
                    {
                        rollFileAppender.File = fileName;
                        if (!File.Exists(fileName))
                        {
                            // Creating and disposing at once leaves an empty file without holding
                            // a handle that the new writer would clash with.
                            File.Create(fileName).Dispose();
                        }
                        // The appender keeps writing through the writer it opened at startup, so
                        // setting File alone does not redirect output; a new writer on the new
                        // path with the appender's append mode and encoding takes effect at once.
                        rollFileAppender.Writer = new StreamWriter(rollFileAppender.File, rollFileAppender.AppendToFile,
                            rollFileAppender.Encoding);
                    }
                }
            }
        }

        /// <summary>
        /// Logs an unhandled exception of a UI thread.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public static void AppThreadException(object source, System.Threading.ThreadExceptionEventArgs e)
        {
            WriteLog("异常", e.Exception);
        }

        /// <summary>
        /// Logs an unhandled exception of the application domain.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // The cast throws if the thrown object is not an Exception.
            Exception error = (Exception) args.ExceptionObject;
            WriteLog("异常", error);
        }
        #endregion
    }
}
