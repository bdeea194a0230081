/*
 * Loads a plugin class from a DLL file through the static CreateOperation factory. It returns the
 * object as IProjectDetails, or null if loading, creating or casting fails. The shared instance,
 * made on first access, only holds a service proxy built by ServiceProxyFactory.
 */
using System;
using System.Reflection;
using WELRITEC.ProjectDetailsPlugin;
using Comm.Library.Log;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;

namespace WELRITEC.InventInfo.Controller
{
    class BiddingDocumentController
    {
        private static readonly object _obj = new object();
        private static BiddingDocumentController instance = null;
        public static BiddingDocumentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BiddingDocumentController();
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// 通用接口
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        private BiddingDocumentController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }


        /// <summary>
        /// 创建文件操作类
        /// </summary>
        /// <param name="path">dll地址</param>
        /// <param name="className">文件操作类的类名</param>
        /// <returns>文件操作类</returns>
        public static IProjectDetails CreateOperation(string path, string className)
        {
            IProjectDetails operation = null;
            try
            {
                // Assembly.LoadFile throws for a bad path and is caught below. CreateInstance
                // returns null when no type has that name, and the 'as' cast gives null when the
                // type does not implement IProjectDetails. So callers must check the result for
                // null before using it.
                operation = Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller sees nothing but the null result.
                LogHelper.WriteLog("邀请-初始化招标文件列表接口失败", ex);
            }

            return operation;
        }
    }
}
