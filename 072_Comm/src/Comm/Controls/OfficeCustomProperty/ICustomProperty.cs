using System.Collections.Generic;

namespace Comm.Controls.OfficeCustomProperty
{
    /// <summary>
    /// 对文档进行自定义属性的获取或设置
    /// </summary>
    /// <remarks>
    /// 创建时间:2012.10.08
    /// 修改时间:2012.10.08
    /// </remarks>
    interface ICustomProperty
    {
        /// <summary>
        /// 获取Office文档的所有自定义属性
        /// </summary>
        /// <param name="fileFullPath">文件完全路径</param>
        /// <returns></returns>
        Dictionary<string, string> GetCustomProperties(string fileFullPath);

        /// <summary>
        /// 获取Office文档特定的自定义属性的值
        /// </summary>
        /// <param name="fileFullPath">文件完全路径</param>
        /// <param name="propertyName">属性名称</param>
        /// <returns></returns>
        string GetCustomProperty(string fileFullPath, object propertyName);

        /// <summary>
        /// 向Office文档添加自定义属性
        /// </summary>
        /// <param name="fileFullPath">文件完全路径</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="proertyValue">属性值</param>
        /// <returns></returns>
        bool AddCustomProperty(string fileFullPath, string propertyName, string proertyValue);


        /// <summary>
        /// 移除Office文档的自定义属性
        /// </summary>
        /// <param name="fileFullPath">文件完全路径</param>
        /// <param name="propertyName">属性名称</param>
        /// <returns></returns>
        bool RemoveCustomProperty(string fileFullPath, string propertyName);

        /// <summary>
        /// 设置Office文档的自定义属性
        /// </summary>
        /// <param name="fileFullPath">文件完全路径</param>
        /// <param name="propertyName">属性名称</param>
        /// <param name="propertyValue">属性值</param>
        /// <returns></returns>
        bool SetCustomProperty(string fileFullPath, string propertyName, string propertyValue);






    }
}
