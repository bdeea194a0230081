/*
 * Static front end for custom document properties that picks an implementation by file extension.
 * .doc and .dot files, in any letter case, go to Office2003Helper, and every other extension goes
 * to Office2007Helper. Each public method first repeats the empty-path and file-exists check, then
 * forwards to the chosen helper and returns its result unchanged. A new instance is created on
 * every call, so nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Comm.Controls.OfficeCustomProperty
{
    /// <summary>
    /// ICustomProperty接口实现工厂类
    /// </summary>
    /// <remarks>
    /// 创建时间:2012.10.08
    /// 修改时间:2012.10.08
    /// </remarks>
    public static class OfficeHelper
    {
        public static Dictionary<string, string> GetCustomProperties(string fileFullPath)
        {
            Dictionary<string, string> dictionaryProperties = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return dictionaryProperties;


            ICustomProperty customHelper = GetHelper(fileFullPath);


            // The helper's dictionary replaces the empty one created above.
            dictionaryProperties=customHelper.GetCustomProperties(fileFullPath);


            return dictionaryProperties;
        }

        public static string GetCustomProperty(string fileFullPath, object propertyName)
        {
            string propertyValue = string.Empty;
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return null;

            ICustomProperty customHelper = GetHelper(fileFullPath);

            propertyValue = customHelper.GetCustomProperty(fileFullPath, propertyName);

            return propertyValue;

        }

        public static bool AddCustomProperty(string fileFullPath, string propertyName, string propertyValue)
        {
            bool result = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return result;


            ICustomProperty customHelper = GetHelper(fileFullPath);
            // Both helpers overwrite the value when a property with this name already exists.
            result = customHelper.AddCustomProperty(fileFullPath, propertyName,propertyValue);

            return result;
        }


        public static bool RemoveCustomProperty(string fileFullPath, string propertyName)
        {
            bool result = false;
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return result;

            ICustomProperty customHelper = GetHelper(fileFullPath);


            // Returns false when the name is not present, so callers can tell a removal from a
            // no-op.
            result=customHelper.RemoveCustomProperty(fileFullPath, propertyName);
            return result;
        }

        /// <summary>
        /// 自定义属性值设置赋值
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public static bool SetCustomProperty(string fileFullPath, string propertyName, string propertyValue)
        {
            bool result = false;
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return result;

            ICustomProperty customHelper = GetHelper(fileFullPath);



            // This only changes an existing property and returns false when the name is missing.
            // Use AddCustomProperty to create a property.
            result = customHelper.SetCustomProperty(fileFullPath, propertyName,propertyValue);
            return result;
        }

        private static ICustomProperty GetHelper(string fileFullPath)
        {
            ICustomProperty customHelper = null;
            // GetExtension includes the dot, and a name without an extension gives "", which falls
            // through to the 2007 helper.
            string excutedFlag = Path.GetExtension(fileFullPath);
            string officeStatus = "2007";
            // Comparison ignores case, so "Report.DOC" picks the 2003 helper, while ".xls",
            // ".docx" and every other extension pick the 2007 helper.
            if (excutedFlag.Equals(".dot", StringComparison.CurrentCultureIgnoreCase) || excutedFlag.Equals(".doc", StringComparison.CurrentCultureIgnoreCase))
            {
                //Office2003 自定义工具条
                officeStatus = "2003";
            }

            switch (officeStatus)
            {
                case "2007":
                    customHelper = new Office2007Helper();
                    break;
                case "2003":
                    customHelper = new Office2003Helper();
                    break;
                default:
                    break;
            }

            return customHelper;
        }

    }
}
