/*
 * A single lazily created controller reads back the recent-project lists that
 * NaviBaseController.SaveProjectInfo writes. Tender projects come from RecentXml and non-tender
 * projects from NonTenderRecentXml. Both methods return an empty list when the file is absent,
 * drop entries that lack their key, keep the saved order, and log and swallow errors.
 */
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res.xmlRes;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi
{
    public class NaviOfRecentController
    {
        private static NaviOfRecentController instance = null;
        private static readonly object _obj = new object();

        public static NaviOfRecentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new NaviOfRecentController();
                        }
                    }
                }
                return instance;
            }
        }
        private NaviOfRecentController()
        {
        }

        /// <summary>
        /// 获取最近的项目
        /// </summary>
        /// <returns>返回最近的项目</returns>
        public List<TenderProjectPacks> GetRecentList()
        {
            // Starting from an empty list means a missing file yields an empty list.
            List<TenderProjectPacks> tenderProjectPacksList = new List<TenderProjectPacks>();
            try
            {
                //读取xml中原有内容
                string xmlPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.RecentXml);
                if (File.Exists(xmlPath))
                {
                    // If this returns null, the filter below is skipped and null is returned to
                    // the caller.
                    tenderProjectPacksList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TenderProjectPacks>>(xmlPath, "tenderProjectList");
                }
                if (tenderProjectPacksList != null)
                {
                    // Entries with a null or empty tender number are removed before returning.
                    tenderProjectPacksList.RemoveAll(x => String.IsNullOrEmpty(x.TenderNoNumber));
                }
            }
            catch (Exception ex)
            {
                // On failure the list is returned as it stood, which may still be the empty
                // initial one.
                Comm.Library.Log.LogHelper.WriteLog("获取最近项目列表失败", ex);
            }
            return tenderProjectPacksList;
        }

        /// <summary>
        /// 获取最近的非招采项目
        /// </summary>
        /// <returns>返回非招采最近的项目</returns>
        public List<NonTenderTenderProjectPacks> GetNonTenderRecentList()
        {
            // Same flow as GetRecentList, over the non-tender file.
            List<NonTenderTenderProjectPacks> tenderProjectPacksList = new List<NonTenderTenderProjectPacks>();
            try
            {
                //读取xml中原有内容
                string xmlPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.NonTenderRecentXml);
                if (File.Exists(xmlPath))
                {
                    tenderProjectPacksList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<NonTenderTenderProjectPacks>>(xmlPath, "tenderProjectList");
                }
                if (tenderProjectPacksList != null)
                {
                    // The key here is PackId, although the generic save removes duplicates by
                    // TenderNoNumber.
                    tenderProjectPacksList.RemoveAll(x => String.IsNullOrEmpty(x.PackId));
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取最近项目列表失败", ex);
            }
            return tenderProjectPacksList;
        }
    }
}
