/*
 * Reads application switches from a config file next to the assembly. The private constructor, run
 * once through Instance, loads the file through NewConfigFileClass, and
 * GetAppSettingsHasBidServiceFee then reads one appSettings key from that loaded object.
 */
using WELRITEC.GetProjectConfigFile;
using System;
using System.IO;

namespace WELRITEC.BidResponseV2.Controller
{
    internal class ConfigController
    {
        #region 单例模式
        private static readonly object _obj = new Object();
        private static ConfigController instance = null;
        public static ConfigController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ConfigController();
                    }
                }
                return instance;
            }
        }
        #endregion

        private GetConfigFile getConfigFile;
        private ConfigController()
        {
            NewConfigFileClass();
        }

        public void NewConfigFileClass()
        {
            // The path is this assembly's folder plus Config\WELRITEC.BidResponseV2.config.
            // Calling the method again replaces getConfigFile with a new object.
            getConfigFile = new GetConfigFile(System.IO.Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\WELRITEC.BidResponseV2.config"));
        }

        /// <summary>
        /// 配置文件时否支持投标服务费
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasBidServiceFee()
        {
            string value = getConfigFile.GetAppSettingsKeyValue("hasBidServiceFeeFunction");
            if (!string.IsNullOrEmpty(value))
            {
                // string.Equals is ordinal and case-sensitive, so only "true" enables the fee.
                // "True", "1", a missing value and an empty value all return false.
                return string.Equals("true", value);
            }
            else return false;
        }
    }
}
