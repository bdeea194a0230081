/*
 * A lazily created singleton that loads a plugin assembly by reflection as an IProjectDetails. It
 * also reads the local navigation configuration. The navigation XML is deserialized into a list of
 * ProjectDetailInfoNavi, using the root element name defined in Consts. A missing file returns
 * null, while a failed deserialization returns an empty list.
 */
using System;
using System.Collections.Generic;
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
using Comm.Library.XML;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.InventInfo.Controller
{
    /// <summary>
    /// 异议控制器
    /// </summary>
    class QuestionsController
    {
        #region  单例

        private static readonly object _obj = new object();

        private static QuestionsController instance = null;

        public static QuestionsController Instance
        {
            get
            {
                // The lock is taken only while the field is null, and a new controller is assigned
                // inside it.
                if (QuestionsController.instance == null)
                {
                    lock (QuestionsController._obj)
                    {
                        QuestionsController.instance = new QuestionsController();
                    }
                }
                return QuestionsController.instance;
            }
        }
        #endregion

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
                // LoadFile needs an absolute path. A bad path or file is caught and logged, and
                // the method returns null.
                Assembly asmA = Assembly.LoadFile(path);

                // The as-cast yields null when the class is missing or does not implement
                // IProjectDetails.
                instance = asmA.CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("邀请-初始化异议接口失败", ex);
            }

            return instance;

        }


        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <param name="naviXmlPath">文件路径</param>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetObjectionConfigList(string naviXmlPath)
        {
            if (!System.IO.File.Exists(naviXmlPath))
            {
                // A missing file gives null, which callers can tell apart from an empty list.
                return null;
            }

            //获取本地招标文件配置导航
            List<ProjectDetailInfoNavi> projectDetailInfoNaviList = new List<ProjectDetailInfoNavi>();

            try
            {
                // If deserialization throws, the empty list made above is returned instead of
                // null.
                projectDetailInfoNaviList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(naviXmlPath, Consts.TenderMethodsRootName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件详情-获取澄清疑问失败", ex);
            }

            return projectDetailInfoNaviList;
        }
    }
}
