/*
 * Creates an IProjectDetails implementation at run time by loading an assembly from a file path
 * and instantiating a named class from it. The static CreateInventForm does not need the lazily
 * created Instance.
 */
using WELRITEC.ProjectDetailsPlugin;
using System;
using System.Reflection;
using Comm.Library.Log;

namespace WELRITEC.BiddingAndProcurementInfo.Controller
{
    public class InventInfoController
    {
        private static readonly object _obj = new Object();
        private static InventInfoController instance = null;

        public static InventInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new InventInfoController();
                    }
                }
                return instance;
            }
        }

        private InventInfoController()
        { }

        /// <summary>
        /// 根据路径创建Form
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static IProjectDetails CreateInventForm(string path, string className)
        {
            IProjectDetails inventior = null;
            try
            {
                Assembly assem = Assembly.LoadFile(path);
                // Returns null when loading throws, when the full class name is not found in the
                // assembly, or when the created object does not implement IProjectDetails; only
                // thrown failures are logged.
                inventior = assem.CreateInstance(className) as IProjectDetails;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-初始化邀请函接口失败", ex);
            }
            return inventior;
        }
    }
}
