using System;
using System.Security.Cryptography;
using System.Text;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.UserService.Common
{
    /// <summary>
    /// 用户服务的配置项（读取系统配置Setting.config的appSettings）
    /// </summary>
    public class Consts
    {
        private static readonly object _obj = new object();
        private static Consts instance = null;

        /// <summary>
        /// 配置实例
        /// </summary>
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }
                return instance;
            }
        }

        private string GetValue(string key)
        {
            try
            {
                return SettingConfig.SystemConfigManager().GetAppSettingsKeyValue(key);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取配置项" + key + "发生错误，将返回空值", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取IP对应的内容的URL
        /// </summary>
        public string GetIpContentUrl()
        {
            return GetValue("IpContentUrl");
        }

        /// <summary>
        /// 计算签名：appKey与content相接后的UTF-8字节的MD5（32位小写）
        /// </summary>
        public string GetMD5(string appKey, string content)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] inputBytes = x.ComputeHash(Encoding.UTF8.GetBytes(appKey + content));
            x.Clear();
            string ret = "";
            for (int i = 0; i < inputBytes.Length; i++)
            {
                ret += inputBytes[i].ToString("X").PadLeft(2, '0');
            }
            return ret.ToLower();
        }

        /// <summary>
        /// 读取MD5签名计算配置项
        /// </summary>
        public string GetMD5SettingsValue()
        {
            return GetValue("getMD5SettingsValue");
        }

        /// <summary>
        /// 读取是否需要获取电脑Mac地址（01：需要）
        /// </summary>
        public string GetIsNeedMacAddressFunction()
        {
            return GetValue("isNeedMacAddress");
        }

        /// <summary>
        /// 读取是否需要获取电脑硬盘信息（01：需要）
        /// </summary>
        public string GetIsNeedHardDiskIdFunction()
        {
            return GetValue("isNeedHardDiskId");
        }

        /// <summary>
        /// 读取是否需要获取电脑IP（01：需要）
        /// </summary>
        public string GetIsNeedIpAddressFunction()
        {
            return GetValue("isNeedIpAddress");
        }
    }
}
