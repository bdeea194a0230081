/*
 * Loads the configured CA types once per process from CA.config in the CA library directory and
 * answers lookups by ID or by name. CAConfigManager creates the single instance on its first call,
 * and that instance's constructor reads the file. Later edits to the file are not seen by that
 * instance.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.XML;
using CA.Helper.Model;
using CA.Interface;

namespace CA.Helper
{
    /// <summary>
    /// CA配置管理
    /// </summary>
    public class CAConfig
    {
        private const string CAConfigFileName = "CA.config";

        /// <summary>
        /// CA配置单列实例
        /// </summary>
        private static CAConfig caConfigInstance;

        /// <summary>
        /// CA的集合
        /// </summary>
        public List<CATypeInfo> CATypeList { get; set; }

        /// <summary>
        /// 私有化构造函数，实现单例
        /// </summary>
        private CAConfig()
        {
            // If CA.config is missing, CATypeList stays null and both lookups return null.
            GetCAList();
        }

        /// <summary>
        /// CA配置管理实例（单列实例）
        /// </summary>
        /// <returns>CAConfig实例</returns>
        public static CAConfig CAConfigManager()
        {
            if (caConfigInstance == null)
            {
                caConfigInstance = new CAConfig();
            }
            return caConfigInstance;
        }

        /// <summary>
        /// 读取CAList的XML文件生成List对象
        /// </summary>
        private void GetCAList()
        {
            //CA的配置文件路径
            string fileName = GetCAConfigFile();
            // The file is deserialized with caList as the root element name.
            if (File.Exists(fileName))
                this.CATypeList =
                    XmlSerializerHelper.DeserializerFromFile<List<CATypeInfo>>(fileName, "caList");
        }

        /// <summary>
        /// 得到投标助手可执行文件的路径
        /// </summary>
        /// <returns>投标助手可执行文件的路径</returns>
        public string GetAssemblyPath()
        {
            return CommFunctions.GetCALibPath();
        }

        /// <summary>
        /// 根据CAId，得到对应的CA类
        /// </summary>
        /// <param name="caId">CA的ID</param>
        /// <returns>CA类</returns>
        public CATypeInfo GetCATypeByID(string caId)
        {
            if (CATypeList != null)
            {
                foreach (CATypeInfo item in CATypeList)
                {
                    // The Id match is exact and case-sensitive; if IDs repeat, the first matching
                    // entry wins.
                    if (item.Id == caId)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据CA名称，得到对应的CA类
        /// </summary>
        /// <param name="caName">CA名称</param>
        /// <returns>CA类</returns>
        public CATypeInfo GetCATypeByName(string caName)
        {
            if (CATypeList == null) return null;
            foreach (CATypeInfo item in CATypeList)
            {
                // The Name match is exact and case-sensitive, and the first entry with that name
                // is returned.
                if (item.Name == caName)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// 获取CA.config的文件全路径
        /// </summary>
        /// <returns>全文件路径</returns>
        public string GetCAConfigFile()
        {
            // The directory comes from CommFunctions on every call, but GetCAList uses it only
            // once, when the single instance is built.
            return Path.Combine(GetAssemblyPath(), CAConfigFileName);
        }
    }
}
