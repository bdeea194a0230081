/*
 * Keeps two most-recent project lists, one of tender packs and one of non-tender packs, each
 * stored as an XML file with root element tenderProjectList under the local project path. Readers
 * deserialize the file if it exists. Savers read the file, drop any entry with the same tender
 * number, trim to the configured maximum, put the new pack first and write the whole list back.
 * Both save methods take one shared static lock, so their read-modify-write cycles run one at a
 * time.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library.XML;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res.xmlRes;

#endregion

namespace WELRITEC.BiddingProject.BLL
{
    public class RecentProjectController
    {
        #region
        static RecentProjectController instance = null; //静态变量
        private static readonly object _obj = new object(); //标识

        /// <summary>
        /// Lazy singleton with the null check repeated inside the lock, so concurrent first calls
        /// still create a single instance.
        /// </summary>
        public static RecentProjectController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new RecentProjectController();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Shared by SaveProjectInfo and SaveNonTenderProjectInfo; the read methods do not take it.
        /// </summary>
        private static readonly object addRecent = new object(); //标识

        private RecentProjectController()
        {
        }

        /// <summary>
        /// Builds a new empty list on each call and reads no file.
        /// </summary>
        public List<TenderProjectPacks> GetList()
        {
            return new List<TenderProjectPacks>();
        }

        /// <summary>
        /// Returns an empty list when the file is missing or reading it throws; the exception is
        /// only logged.
        /// </summary>
        public List<TenderProjectPacks> GetRecentList()
        {
            var tenderProjectList = new List<TenderProjectPacks>();
            try
            { 
                string xmlPath = Path.Combine( WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath() , ProjectXmlInfo.RecentXml);
                if (File.Exists(xmlPath))
                {
                    tenderProjectList = XmlSerializerHelper.DeserializerFromFile<List<TenderProjectPacks>>(xmlPath, "tenderProjectList");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取最近项目列表失败", ex);
            }

            return tenderProjectList;
        }

        /// <summary>
        /// 保存项目信息
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public void SaveProjectInfo(TenderProjectPacks tenderProjectPacks)
        {
            lock (addRecent)
            {
                if (tenderProjectPacks == null) return;

                try
                {
                    string xmlPath = Path.Combine(WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.RecentXml);

                    var tenderProjectList = new List<TenderProjectPacks>();
                    if (!File.Exists(xmlPath))
                    {
                        // Creates an empty file and disposes the stream at once, so the file is
                        // not left open; the list then starts empty instead of parsing a
                        // zero-length file.
                        using (File.Create(xmlPath))
                            ;
                    }
                    else
                        tenderProjectList = XmlSerializerHelper.DeserializerFromFile<List<TenderProjectPacks>>(xmlPath, "tenderProjectList");

                    if (tenderProjectList == null)
                    {
                        tenderProjectList = new List<TenderProjectPacks>();
                    }
                    // Removing the existing entry first means saving a project already in the list
                    // moves it to the front instead of duplicating it.
                    tenderProjectList.RemoveAll(x => x.TenderNoNumber == tenderProjectPacks.TenderNoNumber);

                    // Drops the last, oldest entry to make room. With a maximum of 10 and 10
                    // entries left, index 9 is removed and the insert brings the count back to 10.
                    if (tenderProjectList.Count >= WELRITEC.ProjectManagerCommonInfo.RecentConsts.RecentProjectMaxCount)
                    {
                        tenderProjectList.RemoveAt(tenderProjectList.Count - 1);
                    }

                    tenderProjectList.Insert(0, tenderProjectPacks);

                    XmlSerializerHelper.SerializerToFile(tenderProjectList, "tenderProjectList", xmlPath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保存最近项目xml失败", ex);
                }
            }
        }

        /// <summary>
        /// Same steps as SaveProjectInfo, but for the non-tender file and keyed on TenderNo.
        /// </summary>
        public void SaveNonTenderProjectInfo(NonTenderTenderProjectPacks tenderProjectPacks)
        {
            lock (addRecent)
            {
                if (tenderProjectPacks == null) return;

                try
                {
                    string xmlPath = Path.Combine(WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.NonTenderRecentXml);

                    var tenderProjectList = new List<NonTenderTenderProjectPacks>();
                    if (!File.Exists(xmlPath))
                    {
                        using (File.Create(xmlPath))
                            ;
                    }
                    else
                        tenderProjectList = XmlSerializerHelper.DeserializerFromFile<List<NonTenderTenderProjectPacks>>(xmlPath, "tenderProjectList");

                    if (tenderProjectList == null)
                    {
                        tenderProjectList = new List<NonTenderTenderProjectPacks>();
                    }
                    tenderProjectList.RemoveAll(x => x.TenderNo == tenderProjectPacks.TenderNo);

                    if (tenderProjectList.Count >= WELRITEC.ProjectManagerCommonInfo.RecentConsts.RecentProjectMaxCount)
                    {
                        tenderProjectList.RemoveAt(tenderProjectList.Count - 1);
                    }

                    tenderProjectList.Insert(0, tenderProjectPacks);

                    XmlSerializerHelper.SerializerToFile(tenderProjectList, "tenderProjectList", xmlPath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保存最近项目xml失败", ex);
                }
            }
        }
        /// <summary>
        /// Has no try/catch, so file or XML errors reach the caller. It returns null if
        /// deserialization yields null.
        /// </summary>
        public List<NonTenderTenderProjectPacks> GetNonTenderRecentList()
        {
            var tenderProjectList = new List<NonTenderTenderProjectPacks>();

            string xmlPath =
                Path.Combine(WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.NonTenderRecentXml);
            if (File.Exists(xmlPath))
            {
                tenderProjectList =
                    XmlSerializerHelper.DeserializerFromFile<List<NonTenderTenderProjectPacks>>(
                        xmlPath, "tenderProjectList");
            }

            if (tenderProjectList!=null)
            {
                // Drops entries that have no PackId.
                tenderProjectList.RemoveAll(x=>string.IsNullOrEmpty(x.PackId));
            }
            return tenderProjectList;
        }
    }
}
