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
    /// noticeId from its latest uploaded notice package (fileType noticeFile or consultNoticeFile): the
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
        }

        private static Reply MyNotices(DataStore store, Request request)
        {
            string keyword = request.Param("keyword"), type = request.Param("noticeType");
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            var notices = store.Load("files").OfType<JObject>()
                .Where(f => (Field(f, "fileType") == "noticeFile" || Field(f, "fileType") == "consultNoticeFile") && Field(f, "userName") == request.Param("userName"))
                .Select(f => Package(Path.Combine(store.FilesFolder, Path.GetFileName(Field(f, "fileId"))), null, "noticeId"))
                .Where(n => n != null)
                .GroupBy(n => Field(n, "noticeId")).Select(g => g.Last()).ToArray();
            foreach (JObject notice in notices)
            {
                if (Field(notice, "submitTimestamp") == "") notice["submitTimestamp"] = notice["createTime"];
                if (Field(notice, "auditState") == "") notice["auditState"] = "00";
            }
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
                .GroupBy(p => Field(p, "tenderProjectCode")).Select(g => g.Last())
                .Where(p => keyword == "" || Field(p, "tenderProjectCode").Contains(keyword) || Field(p, "tenderProjectName").Contains(keyword))
                .OrderByDescending(p => Field(p, "createTime")).ToArray();
            return Reply.Ok(new JObject
            {
                ["tenderProjectList"] = new JArray(projects.Skip((page - 1) * size).Take(size)),
                ["totalCount"] = projects.Length.ToString()
            });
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
