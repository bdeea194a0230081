/*
 * Loads an assembly from a file path and creates a named class from it as IProjectDetails, logging
 * any exception and returning null.
 */
using System;
using System.Reflection;
using Comm.Library.Log;
using WELRITEC.ProjectDetailsPlugin;


namespace WELRITEC.WinCandidatePublic.Controller
{
    internal class ObjectionController
    {
        #region 加载DLL
        /// <summary>
        /// 加载DLL
        /// </summary>
        /// <param name="path"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        public static IProjectDetails CreateOperation(string path, string className)
        {
            IProjectDetails assm = null;
            try
            {
                // Null also comes back without a log entry when the type name is not found or the
                // object does not implement IProjectDetails.
                assm = Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始异议接口失败", ex);
            }
            return assm;
        } 
        #endregion
    }
}
