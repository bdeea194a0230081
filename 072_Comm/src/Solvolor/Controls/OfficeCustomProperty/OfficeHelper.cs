/*
 * Public entry point that picks a format helper by file extension and forwards each
 * custom-property call to it. GetHelper sends .doc and .dot, compared without regard to case, to
 * Office2003Helper, and every other extension to Office2007Helper. A new helper is created for
 * each call. Each public method first checks that the path is non-empty and the file exists, and
 * otherwise returns an empty dictionary, null or false without creating a helper.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Solvolor.Controls.OfficeCustomProperty
{
    /// <summary>
    /// Office文件帮助类
    /// </summary>
    public static class OfficeHelper
    {
        public static Dictionary<string,string> GetCustomProperties(string fileFullPath)
        {
            Dictionary<string,string> customProeperties = new Dictionary<string,string>();
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return customProeperties;

            var helper = GetHelper(fileFullPath);

            // Replaces the empty dictionary with the one the helper builds.
            customProeperties=helper.GetCustomProperties(fileFullPath);

            return customProeperties;
        }


        public static string GetCustomProperty(string fileFullPath,object propertyName)
        {
            string propertyValue = string.Empty;
            // A missing file gives null here, while the helpers return an empty string when only
            // the property is absent.
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return null;

            var helper = GetHelper(fileFullPath);

            propertyValue=helper.GetCustomProperty(fileFullPath,propertyName);

            return propertyValue;

        }

        /// <summary>
        /// 新添加属性
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public static bool AddCustomProperty(string fileFullPath, string propertyName, string propertyValue)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return ret;

            var helper = GetHelper(fileFullPath);

            // For other extensions the Open XML helper updates an existing property or appends a
            // new one.
            ret = helper.AddCustomProperty(fileFullPath, propertyName, propertyValue);


            return ret;
        }

        /// <summary>
        /// 移除属性
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static bool RemoveCustomProperty(string fileFullPath,string propertyName)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return ret;

            var helper = GetHelper(fileFullPath);

            // Both helpers remove only the first property with a matching name.
            ret = helper.RemoveCustomProperty(fileFullPath, propertyName);


            return ret;
        }


        public static bool SetCustomProperty(string fileFullPath, string propertyName,string propertyValue)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return ret;

            var helper = GetHelper(fileFullPath);

            // The Open XML helper changes only an existing property and returns false if the name
            // is not there.
            ret = helper.SetCustomProperty(fileFullPath, propertyName, propertyValue);

            return ret;
        }



        #region private

        private static ICustomProperty GetHelper(string fileFullPath)
        {
            ICustomProperty helper = null;
            // GetExtension includes the dot, so report.DOC gives .DOC, which matches .doc below. A
            // path with no extension gives an empty string and falls to the default.
            string fileExtension = Path.GetExtension(fileFullPath);
            // The default covers .docx, .xlsx and every other extension, including files that are
            // not zip packages.
            string officeVersion = "2007";
            #region 获取文件类型，判定使用哪种格式

            //文件类型
            if (fileExtension.Equals(".dot", StringComparison.CurrentCultureIgnoreCase) ||
               fileExtension.Equals(".doc", StringComparison.CurrentCultureIgnoreCase))
            {
                officeVersion = "2003";
            }
            #endregion
            // officeVersion can only be 2007 or 2003, and both have a case, so helper is never
            // null after the switch.
            switch (officeVersion)
            {
                case "2007":
                    helper = new Office2007Helper();
                    break;
                case "2003":
                    helper = new Office2003Helper();
                    break;
            }

            return helper;
        }

        #endregion
    }
}
