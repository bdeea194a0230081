/*
 * Loads a plugin assembly from a file and creates a named class from it as an IProjectDetails.
 */
using System;
using WELRITEC.CommonMessage;
using System.Reflection;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ServiceProxy;
using WELRITEC.ProjectService.Model;
using WELRITEC.CommonService;
using Comm.Net.Base;
using WELRITEC.InventInfo.Common;
using WELRITEC.InventService.Model;
using Comm.Library.Log;

namespace WELRITEC.InventInfo.Controller
{
    class ObjectionController
    {
        /// <summary>
        /// 创建dll的方法实例
        /// </summary>
        /// <param name="path"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        public static IProjectDetails CreateOperation(string path, string className)
        {
            IProjectDetails instance = null;
            try
            {
                // Assembly.LoadFile needs an absolute path. Load failures are logged and give
                // null.
                Assembly asmA = Assembly.LoadFile(path);

                // The result is null if the type is not found or does not implement
                // IProjectDetails.
                instance = asmA.CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-初始化异议接口失败", ex);
            }

            return instance;

        }

        



    }
}
