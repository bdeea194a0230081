/*
 * Reads feature switches from the module's own configuration file, found in a Config folder beside
 * the loaded assembly. The reader is built in the private constructor. Calling NewConfigFileClass
 * again replaces it, and later reads go through the new reader.
 */
using WELRITEC.GetProjectConfigFile;
using System.IO;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 配置文件操作
    /// </summary>
    internal class ConfigController
    {
        private static readonly object _obj = new object();
        private static ConfigController instance = null;
        private GetConfigFile getConfigFile;
        public static ConfigController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new ConfigController();
                    }
                }
                return instance;
            }
        }

        private ConfigController()
        {
            NewConfigFileClass();
        }

        /// <summary>
        /// 初始化配置文件信息
        /// </summary>
        public void NewConfigFileClass()
        {
            this.getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Config\WELRITEC.BidResponseV2.config"));
        }

        /// <summary>
        /// 是否集成投标服务费功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasBidServiceFee()
        {
            // Only the exact, case-sensitive value "true" enables the fee feature. "True", a null
            // value or an empty value all give false.
            string hasBidServiceFeeFunction = getConfigFile.GetAppSettingsKeyValue("hasBidServiceFeeFunction");
            if (!string.IsNullOrEmpty(hasBidServiceFeeFunction))
            {
                return string.Equals("true", hasBidServiceFeeFunction);
            }
            return false;
        }
    }
}
