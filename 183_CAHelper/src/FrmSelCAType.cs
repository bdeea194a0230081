using System;
using System.IO;
using System.Reflection;
using CA.Helper.Model;
using CA.Interface;
using Comm.Library.Log;

namespace CA.Helper
{
    /// <summary>
    /// CA类型：按CA.config中登记的类型创建CA驱动（fileName程序集里的classType类）
    /// </summary>
    public static class FrmSelCAType
    {
        /// <summary>
        /// 根据CA类型ID创建CA驱动
        /// </summary>
        /// <param name="caTypeId">CA类型ID（CA.config中的id）</param>
        /// <returns>CA驱动；ID没有登记或驱动创建失败时返回null</returns>
        public static InterfaceCA GetCA(string caTypeId)
        {
            CATypeInfo caType = GetCATypeInfo(caTypeId);
            if (caType == null)
            {
                LogHelper.WriteLog("CA.config中没有CA类型：" + caTypeId);
                return null;
            }
            try
            {
                string file = Path.Combine(CAConfig.CAConfigManager().GetAssemblyPath(), caType.FileName);
                InterfaceCA ca = Assembly.LoadFrom(file).CreateInstance(caType.ClassType) as InterfaceCA;
                if (ca == null)
                {
                    LogHelper.WriteLog("CA驱动类型不存在：" + caType.ClassType);
                }
                return ca;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建CA驱动失败：" + caTypeId, ex);
                return null;
            }
        }

        /// <summary>
        /// 获取CA类型名称
        /// </summary>
        /// <param name="caId">CA类型ID</param>
        /// <returns>没有时返回空字符串</returns>
        public static string GetCATypeName(string caId)
        {
            CATypeInfo caType = GetCATypeInfo(caId);
            return caType == null ? "" : caType.Name;
        }

        /// <summary>
        /// 获取CA类型的配置
        /// </summary>
        /// <param name="caId">CA类型ID</param>
        /// <returns>没有时返回null</returns>
        public static CATypeInfo GetCATypeInfo(string caId)
        {
            return CAConfig.CAConfigManager().GetCATypeByID(caId);
        }
    }
}
