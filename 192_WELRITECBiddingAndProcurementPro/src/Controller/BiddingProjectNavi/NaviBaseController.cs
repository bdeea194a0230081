/*
 * A single lazily created controller opens a project in the project-manager plugin by sending a
 * broadcast through Consts.Host, and keeps a local XML file of recently opened projects. The
 * internal methods are typed to TenderProjectPacks. The public generic ones read TenderNoNumber
 * and the qualification method by reflection, so other pack types also work. Both entry methods
 * also set ProjectContext.StageType. The two save methods order the file in opposite directions
 * and cap it with different constants, and only the generic one holds the addRecent lock.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res.xmlRes;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi
{
    public class NaviBaseController : IProcurementProject
    {
        /// <summary>
        /// Assigned once, inside the double-checked lock in Instance. The constructor is private,
        /// so Instance is the only way to get one.
        /// </summary>
        private static NaviBaseController instance = null;
        private static readonly object _obj = new object();
        /// <summary>
        /// Held by the generic SaveProjectInfo so that two read-modify-write cycles on the XML file
        /// do not interleave.
        /// </summary>
        private static readonly object addRecent = new object();

        public static  NaviBaseController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new NaviBaseController();
                        }
                    }
                }
                return instance;
            }
        }
        private NaviBaseController()
        {
        }

        protected virtual List<TenderProjectPacks> GetList()
        {
            return new List<TenderProjectPacks>();
        }

        /// <summary>
        /// Does nothing unless a member is logged in. The message targets the project-manager
        /// plugin by name, carries the tender number in Extras and puts the qualification method in
        /// both Flags and ProjectContext.StageType.
        /// </summary>
        internal void EnterProject( TenderProjectPacks tenderProjectPacks)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.AccepterName = "welritec_projectmanager";
                msg.SenderName = "welritec_biddingandprocurementproject";
                // The platform app id and a fixed label are joined with '|'.
                msg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
                msg.Extras = tenderProjectPacks.TenderNoNumber;
                string tenderModel = tenderProjectPacks.QualificationMethod;
                msg.Flags = tenderModel;
                ProjectContext.StageType = tenderModel;
                msg.Action = "enterDetail";
                Consts.Host.SendBroadcast(msg);
            }
        }

        internal void SaveProjectInfo(TenderProjectPacks tenderProjectPacks)
        {
            if (tenderProjectPacks != null)
            {
                try
                {
                    string xmlPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.RecentXml);
                    List<TenderProjectPacks> tenderProjectList = new List<TenderProjectPacks>();
                    // A missing file is created empty and the list is kept empty, so no attempt is
                    // made to deserialize a zero-length file.
                    if (!File.Exists(xmlPath))
                    {
                        using (File.Create(xmlPath)) { }
                    }
                    else
                    {
                        tenderProjectList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TenderProjectPacks>>(xmlPath, "tenderProjectList");
                    }
                    // Covers a deserializer result of null.
                    if (tenderProjectList == null)
                    {
                        tenderProjectList = new List<TenderProjectPacks>();
                    }

                    // Removing matching tender numbers first means reopening a project moves it to
                    // the end instead of duplicating it.
                    tenderProjectList.RemoveAll(x => x.TenderNoNumber == tenderProjectPacks.TenderNoNumber);

                    // Example: with RecentCount 5 and five stored entries, index 0 (the oldest) is
                    // removed and the new one is appended, leaving five.
                    if (tenderProjectList.Count >= Consts.RecentCount)
                    {
                        tenderProjectList.RemoveAt(0);
                    }
                    tenderProjectList.Add(tenderProjectPacks);
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile(tenderProjectList, "tenderProjectList", xmlPath);
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so the caller gets no signal.
                    Comm.Library.Log.LogHelper.WriteLog("招采项目-保存最近项目失败", ex);
                }
            }
        }

        /// <summary>
        /// Unlike the internal overload, this sets no AccepterName and reads a property spelled
        /// "qualificationMethod". If a property is missing, the ?. chain leaves Extras or Flags
        /// null.
        /// </summary>
        public void EnterProject<T>(T tenderInfo)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_biddingandprocurementproject";
                msg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";
                msg.Extras = tenderInfo.GetType().GetProperty("TenderNoNumber")?.GetValue(tenderInfo, null)?.ToString();
                string tenderModel = tenderInfo.GetType().GetProperty("qualificationMethod")?.GetValue(tenderInfo, null)?.ToString();
                msg.Flags = tenderModel;
                ProjectContext.StageType = tenderModel; 
                msg.Action = "enterDetail";
                Consts.Host.SendBroadcast(msg);
            }
        }

        public void SaveProjectInfo<T>(T tenderProjectPacks, PlatFormInfo.PlatFormTypes platForm)
        {
            lock (addRecent)
            {
                if (tenderProjectPacks == null)
                    return;
                try
                {
                    string xmlPath = "";
                    // NonTender projects go to NonTenderRecentXml. Every other platform goes to
                    // RecentXml, the same file the internal overload writes.
                    switch (platForm)
                    {
                        case PlatFormInfo.PlatFormTypes.NonTender:
                            xmlPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.NonTenderRecentXml);
                            break;
                        default:
                            xmlPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), ProjectXmlInfo.RecentXml);
                            break;
                    }
                    if (string.IsNullOrEmpty(xmlPath))
                        return;
                    List<T> tenderProjectList = new List<T>();
                    if (!File.Exists(xmlPath))
                    {
                        using (File.Create(xmlPath)) { }
                    }
                    else
                    {
                        tenderProjectList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<T>>(xmlPath, "tenderProjectList");
                    }
                    if (tenderProjectList == null)
                    {
                        tenderProjectList = new List<T>();
                    }

                    // Tender numbers are compared as reflected strings. If neither side has the
                    // property, both are null and equal, so every stored entry is removed.
                    tenderProjectList.RemoveAll(x => x.GetType().GetProperty("TenderNoNumber")?.GetValue(x, null)?.ToString() == tenderProjectPacks.GetType().GetProperty("TenderNoNumber")?.GetValue(tenderProjectPacks, null)?.ToString());

                    // Example: with a maximum of 10 and ten entries, the last (oldest) is dropped
                    // and the new one is inserted at index 0. The list stays newest-first at ten.
                    if (tenderProjectList.Count >= ProjectManagerCommonInfo.RecentConsts.RecentProjectMaxCount)
                    {
                        tenderProjectList.RemoveAt(tenderProjectList.Count - 1);
                    }
                    tenderProjectList.Insert(0, tenderProjectPacks);
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile(tenderProjectList, "tenderProjectList", xmlPath);
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("保存最近项目xml失败", ex);
                }
            }
        }
    }
}
