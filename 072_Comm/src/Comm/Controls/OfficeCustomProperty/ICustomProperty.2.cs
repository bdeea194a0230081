/*
 * Declares operations to read, add, remove and set the custom properties of an Office file named
 * by its full path. The getters return either every property as a name-to-value dictionary or one
 * value by name, while the three changing operations report their outcome as a bool.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;

namespace Comm.Controls.OfficeCustomProperty
{
    interface ICustomProperty
    {
        /// <summary>
        /// 获得自定义属性
        /// </summary>
        Dictionary<string, string> GetCustomProperties(string fileFullPath);

        /// <summary>
        ///  获得自定义属性
        /// </summary>
        string GetCustomProperty(string fileFullPath, object propertyName);

        /// <summary>
        /// 添加自定义属性
        /// </summary>
        bool AddCustomProperty(string fileFullPath, string propertyName, string proertyValue);

        /// <summary>
        /// 移除自定义属性
        /// </summary>
        bool RemoveCustomProperty(string fileFullPath, string propertyName);

        /// <summary>
        /// 设置自定义属性
        /// </summary>
        bool SetCustomProperty(string fileFullPath, string propertyName, string propertyValue);
    }
}
