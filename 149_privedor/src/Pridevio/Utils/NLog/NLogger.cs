using System;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Pridevio.Utils.NLog
{
    /// <summary>
    /// 日志：写入程序目录下 log\日期.log（NLog）
    /// </summary>
    public class NLogger
    {
        private static readonly NLogger instance = new NLogger();

        private readonly Logger logger;

        private NLogger()
        {
            if (LogManager.Configuration == null)
            {
                LoggingConfiguration config = new LoggingConfiguration();
                FileTarget file = new FileTarget("file") { FileName = "${basedir}/log/${shortdate}.log" };
                config.AddRule(LogLevel.Info, LogLevel.Fatal, file);
                LogManager.Configuration = config;
            }
            logger = LogManager.GetLogger("privedor");
        }

        public static NLogger GetInstance()
        {
            return instance;
        }

        public void Info(object msg)
        {
            logger.Info(Convert.ToString(msg));
        }

        public void Error(object msg)
        {
            logger.Error(Convert.ToString(msg));
        }
    }
}
