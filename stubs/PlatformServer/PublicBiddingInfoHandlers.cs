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
    /// </summary>
    public static class PublicBiddingInfoHandlers
    {
        private static readonly object CodeLock = new object();

        public static void Register(Server server)
        {
            server.Register(request => TenderProjectCode(server.Store, request), "getCTTenderProjectCode");
            server.Register(request => BidSectionCode(server.Store, request), "getCTBidSectionCode");
            server.Register(request => MyTenderProjects(server.Store, request), "getCTMyTenderProjectPageList");
        }

        private static Reply MyTenderProjects(DataStore store, Request request)
        {
            string keyword = request.Param("keyword");
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            var projects = store.Load("files").OfType<JObject>()
                .Where(f => DataStore.Text(f, "fileType") == "tenderProjectFile" && DataStore.Text(f, "userName") == request.Param("userName"))
                .Select(f => Project(Path.Combine(store.FilesFolder, Path.GetFileName(DataStore.Text(f, "fileId")))))
                .Where(p => p != null)
                .GroupBy(p => DataStore.Text(p, "tenderProjectCode")).Select(g => g.Last())
                .Where(p => keyword == "" || DataStore.Text(p, "tenderProjectCode").Contains(keyword) || DataStore.Text(p, "tenderProjectName").Contains(keyword))
                .OrderByDescending(p => DataStore.Text(p, "createTime")).ToArray();
            return Reply.Ok(new JObject
            {
                ["tenderProjectList"] = new JArray(projects.Skip((page - 1) * size).Take(size)),
                ["totalCount"] = projects.Length.ToString()
            });
        }

        /// <summary>
        /// The project of an uploaded package (a zip holding tenderProjectInfo.xml), or null.
        /// </summary>
        private static JObject Project(string package)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(package))
                {
                    ZipArchiveEntry entry = zip.GetEntry("tenderProjectInfo.xml");
                    if (entry == null) return null;
                    XElement root;
                    using (Stream stream = entry.Open()) root = XElement.Load(stream);
                    JObject project = new JObject();
                    foreach (XElement field in root.Elements().Where(e => !e.HasElements))
                        project[field.Name.LocalName] = field.Value;
                    project["createTime"] = File.GetLastWriteTime(package).ToString("yyyy-MM-dd HH:mm:ss");
                    return project;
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
