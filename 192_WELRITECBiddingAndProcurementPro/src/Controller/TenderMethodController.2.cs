/*
 * Resolves the left-hand navigation of a project detail page from a tender method code, using the
 * index file under Config\TenderMethods. GetNaviList looks up the method's own XML file through
 * GetXmlFile and deserializes it. CreateNavigate looks up the same index entry but instead creates
 * its ClassType from this application's executable. Each call reads the index file again.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BiddingAndProcurementProject.Common.Consts;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.Res.xmlRes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    class TenderMethodController : INavigate
    {
        public virtual List<ProjectDetailInfoNavi> GetNaviList(string tenderMethod)
        {
            // A null or empty code falls back to "00".
            if (string.IsNullOrEmpty(tenderMethod))
            {
                tenderMethod = "00";//默认值公开，带出公开的导航
            }
            List<ProjectDetailInfoNavi> navi = new List<ProjectDetailInfoNavi>();

            string fileName = GetXmlFile(tenderMethod);
            // When the code has no index entry or its file is absent, the result is an empty list,
            // not null.
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                return XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(fileName, ProjectXmlInfo.TenderMethodsXmlRootName);
            }
            return navi;
        }

        /// <summary>
        /// Returns the full path of the navigation file listed for the code, or null when the index
        /// cannot be read or has no such entry.
        /// </summary>
        private string GetXmlFile(string tenderMethod)
        {
            List<ProjectDetailInfoNavi> pdinList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", ProjectXmlInfo.TenderMethodsXml), ProjectXmlInfo.TenderMethodsXmlRootName);
            if (pdinList != null)
            {
                ProjectDetailInfoNavi pdin = pdinList.Find(x => x.TenderMethod == tenderMethod);
                if (pdin != null)
                {
                    return System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", pdin.Path);
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the index entry's ClassType to build an INavigate from this executable. It returns
        /// null when the entry is missing or the type does not implement INavigate, or when loading
        /// fails, and in that last case it logs the error.
        /// </summary>
        public static INavigate CreateNavigate(string tenderMethod)
        {
            INavigate result = null;
            try
            {
                List<ProjectDetailInfoNavi> pdinList = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", ProjectXmlInfo.TenderMethodsXml), ProjectXmlInfo.TenderMethodsXmlRootName);
                if (pdinList != null)
                {
                    ProjectDetailInfoNavi pdin = pdinList.Find(x => x.TenderMethod == tenderMethod);
                    if (pdin != null)
                    {
                        // The type is always loaded from this application's own executable, not
                        // from a path in the index.
                        string path = System.IO.Path.Combine(Consts.StartupPath, "WELRITEC.BiddingAndProcurementProject.exe");
                        Assembly assCSharp = Assembly.LoadFile(path);
                        result = assCSharp.CreateInstance(pdin.ClassType) as INavigate;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("列表详情页左侧导航初始化失败", ex);
            }
            return result;
        }
    }
}
