/*
 * Supports the clarification and Q&A view. It loads a project-details plug-in by reflection and
 * deserializes navigation menus from XML files into ProjectDetailInfoNavi and MainNavi lists. The
 * static GetMainNavi walks the MainNavi tree recursively and leaves its match in the shared static
 * field info rather than returning it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.HomePageHelp.Model;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BiddingDocumentInfoV2.Controller
{
    /// <summary>
    /// 澄清答疑
    /// </summary>
    internal class ClarifyController
    {
        /// <summary>
        /// 获取类对象实例
        /// </summary>
        public static ClarifyController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Unlike Consts.Instance, the null test is not repeated inside the lock.
                        instance = new ClarifyController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 动态加载程序集
        /// </summary>
        /// <param name="path"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        public static IProjectDetails CreateOperation(string path, string className)
        {
            // The result is null when loading throws, which is logged. It is also null when
            // CreateInstance finds no type with that name or the created object does not implement
            // IProjectDetails, because "as" yields null; those two cases are not logged.
            IProjectDetails op = null;
            try
            {
                op =
                   System.Reflection.Assembly.LoadFile(path).CreateInstance(className)
                   as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化澄清答疑接口失败", ex);
            }
            return op;
        }


        /// <summary>
        /// 返回导航菜单
        /// </summary>
        /// <param name="naviXmlPath"></param>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetObjectionConfigList(string naviXmlPath)
        {
            // A missing file returns null, while a deserialization failure returns an empty list,
            // so callers can tell the two cases apart.
            if (!File.Exists(naviXmlPath))
                return null;
            var pdinList = new List<ProjectDetailInfoNavi>();

            try
            {
                // The XML root element must be named "projectDetailInfoNaviList"
                // (Consts.TenderMethodsRootName).
                pdinList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(naviXmlPath, Consts.TenderMethodsRootName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件详情-获取澄清疑问失败", ex);
            }
            return pdinList;
        }


        /// <summary>
        /// 返回主页导航菜单配置
        /// </summary>
        /// <returns></returns>
        public static List<MainNavi> GetCategoryList()
        {

            //读取XML数据到内存
            List<MainNavi> pdinList = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(Path.Combine(Consts.StartupPath + "\\Config\\", Consts.MainNaviFile), Consts.MainNaviFileRootName);
            // The file is Config\MainFormNavi.xml under Consts.StartupPath, with root
            // "mainNaviList". Nothing is caught here, so read or parse errors reach the caller.
            return pdinList;
        }

        static MainNavi info = null;
        /// <param name="pdinList"></param>
        /// <param name="naviName"></param>
        private static void GetMainNavi(List<MainNavi> pdinList, string naviName)
        {
            foreach (var model in pdinList)
            {
                if (model.NaviName == naviName)
                {
                    info = model;
                    return;
                }
                else if (model.MainNaviList != null && model.MainNaviList.Count > 0)
                {
                    GetMainNavi(model.MainNaviList, naviName);
                }
            }
        }

        private static readonly object _obj = new object();
        private static ClarifyController instance = null;


    }
}
