/*
 * Holds one shared settings object that wraps a reader for the module's config file, which is
 * found from the static StartPath. It returns the guarantee-selection tip from the file's app
 * settings. StartPath must be set before Instance is first read, because the reader is built once
 * in the constructor.
 */
using Comm.Library.Log;
using WELRITEC.GetProjectConfigFile;
using System;
using System.IO;
namespace WELRITEC.VirtualAccount.Common
{
    /// <summary>
    /// Singleton holding this module's settings, read from Config\WELRITEC.VirtualAccount.config
    /// next to the startup path.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 程序启动目录
        /// </summary>
        public static string StartPath { get; set; }

        private static readonly object obj = new object();
        private static Consts instance = null;

        public GetConfigFile getConfigFile;

        public static string ConfigFilePath
        {
            get
            {
                // StartPath is treated as a file path and only its directory is kept. For example,
                // C:\App\Main.exe gives C:\App\Config\WELRITEC.VirtualAccount.config.
                return Path.Combine(Path.GetDirectoryName(StartPath), "Config\\WELRITEC.VirtualAccount.config");
            }

        }

        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        // The second null check inside the lock stops two threads that both passed
                        // the first check from each building their own instance.
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }

        private Consts()
        {
            // The config path is read only here, so later changes to StartPath do not affect this
            // instance.
            getConfigFile = new GetConfigFile(ConfigFilePath);
        }

        /// <summary>
        /// 获取选择保函时的提示
        /// </summary>
        /// <returns></returns>
        public string GetSelectGaranteeTip()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("SelectGaranteeTip");
            }
            catch (Exception ex)
            {
                // Any read failure is logged, and callers get an empty string instead of an
                // exception.
                LogHelper.WriteLog("获取选择保函时的提示失败", ex);
                return "";
            }
        }
    }
}
