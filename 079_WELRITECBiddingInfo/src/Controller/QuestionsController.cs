/*
 * Loads objection handlers and their navigation configuration. CreateOperation instantiates an
 * IProjectDetails implementation from an assembly file by type name, and GetObjectionConfigList
 * reads a navigation list from an XML file. Both methods catch and log their failures instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using Comm.Library.XML;
using Comm.Library.Log;
using System.Reflection;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BiddingInfo.Controller
{
    /// <summary>
    /// 异议控制类
    /// </summary>
    class QuestionsController
    {
        private static readonly object _obj = new object();
        private static QuestionsController instance = null;

        public static QuestionsController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new QuestionsController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns null when loading fails, when className is not found in the assembly, or when
        /// the created object does not implement IProjectDetails; className must be the full type
        /// name.
        /// </summary>
        public static IProjectDetails CreateOperation(string path, string className)         //初始化异议接口
        {
            IProjectDetails pd = null;
            try
            {
                pd = Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公告-初始化异议接口失败", ex);
            }
            return pd;
        }


        /// <summary>
        /// 获取异议配置列表
        /// </summary>
        /// <param name="naviXmlPath"></param>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetObjectionConfigList(string naviXmlPath)
        {
            // A missing file returns null, whereas a file that fails to deserialize returns the
            // empty list created below, so callers can tell the two cases apart.
            if (!System.IO.File.Exists(naviXmlPath))
            {
                return null;
            }
            List<ProjectDetailInfoNavi> navi = new List<ProjectDetailInfoNavi>();
            try
            {
                // The XML root element name must match Consts.TenderMethodsRootName.
                navi = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(naviXmlPath, Consts.TenderMethodsRootName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件详情-获取澄清疑问失败", ex);
            }
            return navi;
        }
    }
}
