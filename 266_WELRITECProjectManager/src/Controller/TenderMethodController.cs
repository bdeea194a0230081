/*
 * Finds and loads navigation configuration XML for the project manager. GetTenderTypeList reads
 * tenderType.xml from StartupPath\Config\TenderMethods. GetNaviFile picks the entry that matches a
 * tender method and qualification flag and turns its FilePath into a full path.
 * GetOpenTenderConfigList and GetObjectionConfigList deserialize a given file under the
 * projectDetailInfoNaviList root. GetGalleLorNaviFile chooses between the online and offline
 * GalleLor files. Methods that build paths depend on Consts.StartupPath having been set
 * beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManager.Common;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.XML;

using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Controller
{
    using Consts = WELRITEC.ProjectManager.Common.Consts;
    /// <summary>
    /// Singleton with no state. Every method works only from its arguments and the Consts values.
    /// </summary>
    class TenderMethodController
    {
        #region 单实例
        private static readonly object _obj = new object();
        private static TenderMethodController instance = null;
        public static TenderMethodController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new TenderMethodController();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        private TenderMethodController()
        {
        }

        /// <summary>
        /// 获取开标配置信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<ProjectDetailInfoNavi> GetOpenTenderConfigList(string filePath)
        {
            // A missing file returns null. A file that fails to deserialize instead leaves the
            // empty list created below, so callers can tell the two cases apart.
            if (!File.Exists(filePath))
            {
                return null;
            }
            List<ProjectDetailInfoNavi> projectDetailInfos = new List<ProjectDetailInfoNavi>();
            try
            {
                projectDetailInfos = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(filePath, Consts.TenderMethodsRootName);
            }
            catch (Exception ex) 
            {
                Comm.Library.Log.LogHelper.WriteLog("项目管理-获取导航失败",ex);
            }
            return projectDetailInfos;
        }

        /// <summary>
        /// 获取项目类型导航配置
        /// </summary>
        /// <returns></returns>
        public List<ProjectDetailInfoNavi> GetTenderTypeList()
        {
            // Has no try block, so a missing or malformed tenderType.xml throws to the caller.
            List<ProjectDetailInfoNavi> projectDetailInfos = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", Consts.TenderTypeConfigFile), Consts.TenderMethodsRootName);
            return projectDetailInfos;
        }

        /// <summary>
        ///根据控标生成导航
        /// </summary>
        /// <param name="tenderTypeList"></param>
        /// <param name="tenderMethod"></param>
        /// <param name="qulificationMethod"></param>
        /// <returns></returns>
        public string GetNaviFile(List<ProjectDetailInfoNavi> tenderTypeList, string tenderMethod,string qulificationMethod)
        {
            // A null or empty type list gives "" instead of a path.
            if (tenderTypeList == null || tenderTypeList.Count <= 0)
            {
                return "";
            }
            try
            {
                string str = "";
                // Takes the first entry whose tender method and qualification flag both equal the
                // arguments exactly. No match leaves str as "".
                ProjectDetailInfoNavi piNavi = tenderTypeList.Find(x => x.TenderMethod == tenderMethod && x.IsQualification == qulificationMethod);
                if (piNavi != null)
                {
                    // FilePath in the XML is relative to StartupPath\Config\TenderMethods.
                    str = System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods\\", piNavi.FilePath);
                }
                return str;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("采购获取导航配置失败",ex);
                return "";
            }
        }

        /// <summary>
        /// 获取异议导航配置
        /// </summary>
        /// <param name="naviXmlPath"></param>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetObjectionConfigList(string naviXmlPath)
        {
            // Same rules as GetOpenTenderConfigList: null for a missing file, an empty list after
            // a failed parse.
            if (!File.Exists(naviXmlPath))
            {
                return null;
            }
            List<ProjectDetailInfoNavi> projectDetailInfos = new List<ProjectDetailInfoNavi>();
            try
            {
                projectDetailInfos = XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(naviXmlPath, Consts.TenderMethodsRootName);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("项目管理-获取导航失败",ex);
            }
            return projectDetailInfos;
        }

        /// <summary>
        /// 获取OA的导航文件
        /// </summary>
        /// <param name="bidOpentype"></param>
        /// <returns></returns>
        internal string GetGalleLorNaviFile(string bidOpentype)
        {
            try
            {
                // The online-opening file is the default. It is only replaced in the offline case
                // below.
                string naviFile = System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods", "GalleLor.xml");
                // "00" selects the offline file; every other value, including null, keeps the
                // default GalleLor.xml.
                if (bidOpentype == "00")//现场开标
                {
                    naviFile = System.IO.Path.Combine(Consts.StartupPath + "\\Config\\TenderMethods", "GalleLor-OffLine.xml");
                }
                return naviFile;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("采购获取导航配置失败",ex);
                return "";
            }
        }
    }
}
