/*
 * Loads an assembly from a file path and creates the named class from it as IProjectDetails. Any
 * load or creation exception is logged and swallowed, so the caller gets null. Null also comes
 * back when the class is not found or does not implement the interface.
 */
using Comm.Library.Log;
using WELRITEC.ProjectDetailsPlugin;
using System;
using System.Reflection;

namespace WELRITEC.WinBidResultPublic.Controller
{
    /// <summary>
    /// 获取异议的dll
    /// </summary>
    internal class ObjectionController
    {
        /// <summary>
        /// 创建业务类
        /// </summary>
        /// <param name="path">dll路径</param>
        /// <param name="className">类名</param>
        /// <returns></returns>
        public static IProjectDetails CreateOperation(string path, string className)
        {
            IProjectDetails iperation = null;
            try
            {
                Assembly tAssemble = Assembly.LoadFile(path);
                iperation = tAssemble.CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始异议接口失败", ex);
            }
            return iperation;
        }
    }
}
