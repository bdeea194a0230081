/*
 * Resolves the left-side navigation of a project detail page from the tender method code. An index
 * XML in Config\TenderMethods maps each code to a navigation file and a class name. GetNaviList
 * follows the file entry to load a list of ProjectDetailInfoNavi items. CreateNavigate follows the
 * class entry to create an INavigate from this program's own executable. The index is read again
 * on every call.
 */
using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BiddingAndProcurementProject.Common;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.Res;
using xmlRes = WELRITEC.Res.xmlRes;
using System.IO;
using WELRITEC.ProjectDetailsPlugin;
using System.Reflection;
using System;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    internal class TenderMethodController : INavigate
    {
        /// <summary>
        /// 获取导航集合，根据报名方式区分
        /// </summary>
        /// <param name="tenderMethod"></param>
        /// <returns></returns>
        public virtual List<ProjectDetailInfoNavi> GetNaviList(string tenderMethod)  
        {
            if (string.IsNullOrEmpty(tenderMethod))
            {
                tenderMethod = "00";//公开招标
            }

            List<ProjectDetailInfoNavi> ProjectDetailInfoList = new List<ProjectDetailInfoNavi>();

            string xmlFile = this.GetXmlFile(tenderMethod);
            // An unknown method, or an index entry whose file is missing, gives an empty list
            // rather than null.
            if (!string.IsNullOrEmpty(xmlFile) && File.Exists(xmlFile))
            {
                return XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(xmlFile, xmlRes.ProjectXmlInfo.TenderMethodsXmlRootName);
            }
            return ProjectDetailInfoList;
        }

        /// <summary>
        /// 根据报名方式获取导航对应的Xml文件名称
        /// </summary>
        /// <param name="tenderMethod"></param>
        /// <returns></returns>
        private string GetXmlFile(string tenderMethod)
        {
            List<ProjectDetailInfoNavi> ProjectDetailInfoList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", xmlRes.ProjectXmlInfo.TenderMethodsXml), xmlRes.ProjectXmlInfo.TenderMethodsXmlRootName);
            if (ProjectDetailInfoList != null)
            {
                ProjectDetailInfoNavi p = ProjectDetailInfoList.Find(x => x.TenderMethod == tenderMethod);
                if (p != null)
                {
                    return System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", p.Path);
                }
            }
            return null;
        }

        /// <summary>
        /// 根据报名方式创建导航对象
        /// </summary>
        /// <param name="tenderMethod"></param>
        /// <returns></returns>
        public static WELRITEC.ProjectDetailsPlugin.INavigate CreateNavigate(string tenderMethod)
        {
            WELRITEC.ProjectDetailsPlugin.INavigate navigate = null;
            List<ProjectDetailInfoNavi> ProjectDetailInfoList;
            ProjectDetailInfoNavi p; string pp;
            try
            {
                ProjectDetailInfoList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", xmlRes.ProjectXmlInfo.TenderMethodsXml), xmlRes.ProjectXmlInfo.TenderMethodsXmlRootName);
                if (ProjectDetailInfoList != null)
                {
                    p = ProjectDetailInfoList.Find(x => x.TenderMethod == tenderMethod);
                    if (p != null)
                    {
                        pp = System.IO.Path.Combine(Consts.StartupPath, "WELRITEC.BiddingAndProcurementProject.exe");
                        navigate = Assembly.LoadFile(pp).CreateInstance(p.ClassType) as INavigate;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("列表详情页左侧导航初始化失败", ex);
            }
            return navigate;
        }

    }
}
