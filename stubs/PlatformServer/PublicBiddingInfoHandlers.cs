// Stand-in for the bidding platform's web server: the public bidding-information publisher's
// (235, through 194) project numbers; its project and notice packages come through the block
// upload (FileHandlers, UploadFileServlet).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getCTTenderProjectCode: a new tender project number, "E" + today (yyyyMMdd) + a running
    /// three-digit number kept in ctTenderProjectCodes ({tenderProjectCode, userName}); answers
    /// {"tenderProjectCode": ...}. getCTBidSectionCode (tenderProjectCode=): the project's next
    /// section number, tenderProjectCode + a running three-digit number; answers {"bidSectionCode": ...}.
    /// getCTMyTenderProjectPageList (userName, keyword, pageNo, pageSize): the account's projects, one per
    /// tenderProjectCode from its latest uploaded package (files record of fileType tenderProjectFile):
    /// the plain elements of the package's tenderProjectInfo.xml, createTime the upload's time; the
    /// keyword narrows by number or name; answers {"tenderProjectList": [...], "totalCount"}.
    /// getCTNoticeList (userName, keyword, noticeType, pageNo, pageSize): the account's notices, one per
    /// noticeId from its latest uploaded notice package (fileType noticeFile, consultNoticeFile, or,
    /// winCandidateNoticeFile, winBidNoticeFile, changeNoticeFile: see NoticeFileTypes): the
    /// plain elements of the package's notice XML (the entry holding noticeId), submitTimestamp the
    /// upload's time and auditState "00" (awaiting audit) where the package has none; noticeType (but
    /// "-1", all), publishState (the auditState), startTime/endTime (the submitTimestamp, end excluded)
    /// and keyword (notice or project name) narrow it; answers {"noticeList": [...], "totalCount"}.
    /// </summary>
    public static class PublicBiddingInfoHandlers
    {
        private static readonly object CodeLock = new object();

        public static void Register(Server server)
        {
            server.Register(request => TenderProjectCode(server.Store, request), "getCTTenderProjectCode");
            server.Register(request => BidSectionCode(server.Store, request), "getCTBidSectionCode");
            server.Register(request => MyTenderProjects(server.Store, request), "getCTMyTenderProjectPageList");
            server.Register(request => MyNotices(server.Store, request), "getCTNoticeList");
            // A notice's and a project's details, withdrawing and deleting a notice, the statistics.
            server.Register(request => NoticeInfo(server.Store, request), "getCTNoticeInfoById");
            server.Register(request => TenderProjectDetail(server.Store, request), "getCTTenderProjectDetail");
            server.Register(request => NoticeState(server.Store, request, "00", "03"), "revocationCTNoticeById");
            server.Register(request => NoticeState(server.Store, request, "02|03", "deleted"), "deleteCTNoticeById");
            server.Register(request => NoticeStatistics(server.Store, request), "getCTNoticeStatisticalInfo");
            // The details of the other notice types (the consulting-service selection, candidate, result and
            // correction notices), each under its own key, from the packages of their upload's file type.
            server.Register(request => NoticeDetail(server.Store, request, "ConsultNoticeInfo"), "getCTConsultNoticeInfoById");
            server.Register(request => NoticeDetail(server.Store, request, "winCandidateNoticeInfo"), "getCTWinCandidateNoticeInfoById");
            server.Register(request => NoticeDetail(server.Store, request, "winBidNoticeInfo"), "getCTWinBidNoticeInfoById");
            server.Register(request => NoticeDetail(server.Store, request, "changeNoticeInfo"), "getCTChangeNoticeInfoById");
            // The sections of a project chosen for a notice (FrmProjectList's 选择).
            server.Register(request => TenderBidSections(server.Store, request), "getCTTenderBidSectionList");
        }

        /// <summary>
        /// The account's notices (latest package per noticeId; a new notice's, empty, is its relationId), each with its whole package XML (Detail)
        /// and its state: a state set by withdrawing or deleting (ctNoticeStates {noticeId, userName,
        /// auditState}, the last one counts) before the package's own, "00" where there is none;
        /// deleted notices are left out.
        /// </summary>
        private static JObject[] Notices(DataStore store, string userName)
        {
            JArray states = store.Load("ctNoticeStates");
            var notices = store.Load("files").OfType<JObject>()
                .Where(f => NoticeFileTypes.ContainsKey(Field(f, "fileType")) && Field(f, "userName") == userName)
                .Select(f => Typed(Package(Path.Combine(store.FilesFolder, Path.GetFileName(Field(f, "fileId"))), null, "noticeId"), Field(f, "fileType")))
                .Where(n => n != null)
                .GroupBy(n => Field(n, "noticeId")).Select(g => g.Last()).ToList();
            foreach (JObject notice in notices)
            {
                if (Field(notice, "submitTimestamp") == "") notice["submitTimestamp"] = notice["createTime"];
                JObject set = states.OfType<JObject>().LastOrDefault(s => Field(s, "noticeId") == Field(notice, "noticeId") && Field(s, "userName") == userName);
                if (set != null) notice["auditState"] = set["auditState"];
                else if (Field(notice, "auditState") == "") notice["auditState"] = "00";
            }
            return notices.Where(n => Field(n, "auditState") != "deleted").ToArray();
        }

        /// <summary>
        /// getCTNoticeInfoById (userName, noticeId): the notice's package XML as the client wrote it
        /// (Detail), its state as auditStates; answers {"noticeInfo": ...}.
        /// </summary>
        private static Reply NoticeInfo(DataStore store, Request request)
        {
            JObject notice = Notices(store, request.Param("userName")).FirstOrDefault(n => Field(n, "noticeId") == request.Param("noticeId"));
            if (notice == null)
                return Reply.Fail("1", "公告不存在");
            JObject info = (JObject)notice["detail"];
            info["auditStates"] = notice["auditState"];
            return Reply.Ok(new JObject { ["noticeInfo"] = info });
        }

        /// <summary>
        /// The notice packages' file types (235's uploads) and the notice type of each, for a package
        /// that names none (the candidate and result notices' XML has no noticeType).
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> NoticeFileTypes = new System.Collections.Generic.Dictionary<string, string>
        {
            ["noticeFile"] = "1", ["consultNoticeFile"] = "7", ["winCandidateNoticeFile"] = "3", ["winBidNoticeFile"] = "4", ["changeNoticeFile"] = "5"
        };

        private static JObject Typed(JObject notice, string fileType)
        {
            if (notice != null && Field(notice, "noticeType") == "")
                notice["noticeType"] = NoticeFileTypes[fileType];
            if (notice != null && Field(notice, "noticeId") == "")
                notice["noticeId"] = notice["relationId"];
            return notice;
        }

        /// <summary>
        /// getCTConsultNoticeInfoById, getCTWinCandidateNoticeInfoById, getCTWinBidNoticeInfoById,
        /// getCTChangeNoticeInfoById (userName, noticeId): as getCTNoticeInfoById, answered under the key
        /// each type's request reads.
        /// </summary>
        private static Reply NoticeDetail(DataStore store, Request request, string key)
        {
            JObject notice = Notices(store, request.Param("userName")).FirstOrDefault(n => Field(n, "noticeId") == request.Param("noticeId"));
            if (notice == null)
                return Reply.Fail("1", "公告不存在");
            JObject info = (JObject)notice["detail"];
            info["auditStates"] = notice["auditState"];
            return Reply.Ok(new JObject { [key] = info });
        }

        /// <summary>
        /// getCTTenderProjectDetail (userName, tenderProjectCode): the project's latest package XML;
        /// answers {"tenderProjectDetail": ...}.
        /// </summary>
        private static Reply TenderProjectDetail(DataStore store, Request request)
        {
            JObject project = store.Load("files").OfType<JObject>()
                .Where(f => Field(f, "fileType") == "tenderProjectFile" && Field(f, "userName") == request.Param("userName"))
                .Select(f => Package(Path.Combine(store.FilesFolder, Path.GetFileName(Field(f, "fileId"))), "tenderProjectInfo.xml", "tenderProjectCode"))
                .LastOrDefault(p => p != null && Field(p, "tenderProjectCode") == request.Param("tenderProjectCode"));
            if (project == null)
                return Reply.Fail("1", "招标项目不存在");
            return Reply.Ok(new JObject { ["tenderProjectDetail"] = project["detail"] });
        }

        /// <summary>
        /// revocationCTNoticeById / deleteCTNoticeById (userName, noticeId): a notice in one of the
        /// states allowed (a pending one is withdrawn to 03, saved; one saved or failed is deleted)
        /// gets the new state; any other is refused.
        /// </summary>
        private static Reply NoticeState(DataStore store, Request request, string allowed, string state)
        {
            string userName = request.Param("userName"), id = request.Param("noticeId");
            JObject notice = Notices(store, userName).FirstOrDefault(n => Field(n, "noticeId") == id);
            if (notice == null)
                return Reply.Fail("1", "公告不存在");
            if (!allowed.Split('|').Contains(Field(notice, "auditState")))
                return Reply.Fail("1", "公告当前状态不允许此操作");
            store.Add("ctNoticeStates", new JObject { ["noticeId"] = id, ["userName"] = userName, ["auditState"] = state });
            return Reply.Ok(new JObject());
        }

        /// <summary>
        /// getCTNoticeStatisticalInfo (userName, noticeType, keyword, startTime, endTime): the
        /// account's notices of the type: how many, how many await audit (00), how many failed (02);
        /// answers {"noticeStatisticalInfo": {noticeType, noticeNumber, unauditedNumber, failNumber}}.
        /// </summary>
        private static Reply NoticeStatistics(DataStore store, Request request)
        {
            string type = request.Param("noticeType"), keyword = request.Param("keyword"), from = request.Param("startTime"), to = request.Param("endTime");
            var notices = Notices(store, request.Param("userName"))
                .Where(n => type == "" || type == "-1" || Field(n, "noticeType") == type)
                .Where(n => (from == "" || string.CompareOrdinal(Field(n, "submitTimestamp"), from) >= 0) && (to == "" || string.CompareOrdinal(Field(n, "submitTimestamp"), to) < 0))
                .Where(n => keyword == "" || Field(n, "noticeName").Contains(keyword) || Field(n, "tenderName").Contains(keyword)).ToArray();
            return Reply.Ok(new JObject
            {
                ["noticeStatisticalInfo"] = new JObject
                {
                    ["noticeType"] = type,
                    ["noticeNumber"] = notices.Length.ToString(),
                    ["unauditedNumber"] = notices.Count(n => Field(n, "auditState") == "00").ToString(),
                    ["failNumber"] = notices.Count(n => Field(n, "auditState") == "02").ToString()
                }
            });
        }

        private static Reply MyNotices(DataStore store, Request request)
        {
            string keyword = request.Param("keyword"), type = request.Param("noticeType");
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            var notices = Notices(store, request.Param("userName"));
            string state = request.Param("publishState"), from = request.Param("startTime"), to = request.Param("endTime");
            notices = notices.Where(n => type == "" || type == "-1" || Field(n, "noticeType") == type)
                .Where(n => state == "" || Field(n, "auditState") == state)
                .Where(n => (from == "" || string.CompareOrdinal(Field(n, "submitTimestamp"), from) >= 0) && (to == "" || string.CompareOrdinal(Field(n, "submitTimestamp"), to) < 0))
                .Where(n => keyword == "" || Field(n, "noticeName").Contains(keyword) || Field(n, "tenderName").Contains(keyword))
                .OrderByDescending(n => Field(n, "submitTimestamp")).ToArray();
            return Reply.Ok(new JObject
            {
                ["noticeList"] = new JArray(notices.Skip((page - 1) * size).Take(size)),
                ["totalCount"] = notices.Length.ToString()
            });
        }

        private static Reply MyTenderProjects(DataStore store, Request request)
        {
            string keyword = request.Param("keyword");
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            var projects = store.Load("files").OfType<JObject>()
                .Where(f => Field(f, "fileType") == "tenderProjectFile" && Field(f, "userName") == request.Param("userName"))
                .Select(f => Package(Path.Combine(store.FilesFolder, Path.GetFileName(Field(f, "fileId"))), "tenderProjectInfo.xml", "tenderProjectCode"))
                .Where(p => p != null)
                .Select(WithLists)
                .GroupBy(p => Field(p, "tenderProjectCode")).Select(g => g.Last())
                .Where(p => keyword == "" || Field(p, "tenderProjectCode").Contains(keyword) || Field(p, "tenderProjectName").Contains(keyword))
                .OrderByDescending(p => Field(p, "createTime")).ToArray();
            return Reply.Ok(new JObject
            {
                ["tenderProjectList"] = new JArray(projects.Skip((page - 1) * size).Take(size)),
                ["totalCount"] = projects.Length.ToString()
            });
        }

        /// <summary>
        /// A project of the list with its lists and objects too (its tenderers, agency and sections), which
        /// the notice's 选择 takes from the chosen item (FrmCreateBiddingBulletin reads its TenderInfoList[0]).
        /// </summary>
        private static JObject WithLists(JObject project)
        {
            foreach (JProperty part in ((JObject)project["detail"]).Properties().Where(p => p.Value.Type != JTokenType.String))
                project[part.Name] = part.Value.DeepClone();
            return project;
        }

        private static string Field(JObject item, string field)
        {
            return DataStore.Text(item, field) ?? "";
        }

        /// <summary>
        /// The record of an uploaded package (a zip): the plain elements of its XML entry (the one
        /// named, else the first whose root holds the key element), createTime the upload's time;
        /// null when there is none.
        /// </summary>
        private static JObject Package(string package, string entryName, string key)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(package))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entryName != null ? entry.FullName != entryName : !entry.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                            continue;
                        XElement root;
                        using (Stream stream = entry.Open()) root = XElement.Load(stream);
                        if (!root.Elements().Any(e => e.Name.LocalName == key))
                            continue;
                        JObject record = new JObject();
                        foreach (XElement field in root.Elements().Where(e => !e.HasElements))
                            record[field.Name.LocalName] = field.Value;
                        record["createTime"] = File.GetLastWriteTime(package).ToString("yyyy-MM-dd HH:mm:ss");
                        record["detail"] = Json(root);
                        return record;
                    }
                    return null;
                }
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        /// <summary>
        /// An element the client's XmlSerializer wrote, as the JSON the platform answers with the
        /// same names: a plain element is its text, an element whose children all share one name and
        /// hold elements is a list (XmlArray), any other an object; empty elements are left out.
        /// </summary>
        private static JToken Json(XElement element)
        {
            if (!element.HasElements)
                return element.Value;
            var children = element.Elements().ToList();
            if (children.All(c => c.HasElements && c.Name == children[0].Name))
                return new JArray(children.Select(Json));
            JObject item = new JObject();
            foreach (XElement child in children)
                if (child.HasElements || child.Value != "")
                    item[child.Name.LocalName] = Json(child);
            return item;
        }

        /// <summary>
        /// getCTTenderBidSectionList (userName, tenderProjectCode, noticeType): the sections of the project's
        /// latest package, as getCTTenderProjectDetail finds it, each with the platform's fields (the package's
        /// IsSelected is the client's own choice of sections, left out); answers {"bidSectionInfoList": [...], "totalCount"}.
        /// </summary>
        private static Reply TenderBidSections(DataStore store, Request request)
        {
            JObject project = store.Load("files").OfType<JObject>()
                .Where(f => Field(f, "fileType") == "tenderProjectFile" && Field(f, "userName") == request.Param("userName"))
                .Select(f => Package(Path.Combine(store.FilesFolder, Path.GetFileName(Field(f, "fileId"))), "tenderProjectInfo.xml", "tenderProjectCode"))
                .LastOrDefault(p => p != null && Field(p, "tenderProjectCode") == request.Param("tenderProjectCode"));
            if (project == null)
                return Reply.Fail("1", "招标项目不存在");
            JArray sections = project["detail"]["bidSectionInfoList"] as JArray ?? new JArray();
            foreach (JObject section in sections.OfType<JObject>())
                section.Remove("IsSelected");
            return Reply.Ok(new JObject { ["bidSectionInfoList"] = sections, ["totalCount"] = sections.Count.ToString() });
        }

        private static Reply TenderProjectCode(DataStore store, Request request)
        {
            string code;
            lock (CodeLock)
            {
                string prefix = "E" + DateTime.Now.ToString("yyyyMMdd");
                int count = 0;
                foreach (JObject item in store.Load("ctTenderProjectCodes"))
                    if (DataStore.Text(item, "tenderProjectCode").StartsWith(prefix, StringComparison.Ordinal)) count++;
                code = prefix + (count + 1).ToString("000");
                store.Add("ctTenderProjectCodes", new JObject { ["tenderProjectCode"] = code, ["userName"] = request.Param("userName") });
            }
            return Reply.Ok(new JObject { ["tenderProjectCode"] = code });
        }

        private static Reply BidSectionCode(DataStore store, Request request)
        {
            string project = request.Param("tenderProjectCode");
            if (string.IsNullOrEmpty(project))
                return Reply.Fail("1", "缺少招标项目编号");
            string code;
            lock (CodeLock)
            {
                int count = 0;
                foreach (JObject item in store.Load("ctBidSectionCodes"))
                    if (DataStore.Text(item, "tenderProjectCode") == project) count++;
                code = project + (count + 1).ToString("000");
                store.Add("ctBidSectionCodes", new JObject { ["tenderProjectCode"] = project, ["bidSectionCode"] = code });
            }
            return Reply.Ok(new JObject { ["bidSectionCode"] = code });
        }
    }
}
