// Stand-in for the bidding platform's web server: a bidder's objections and complaints of a project
// (032's bidderRaiseObjectionUrl requests).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// complaints records are the objections as the platform sends them (objectionId, userName, tenderNoNumber,
    /// tenderNo, tenderName, stageIds, packNos, title, objectionMode 00 objection / 01 complaint, objectionType,
    /// address, legalPerson..., grantauthPerson..., objectionbasicfactsContent, supplierName, createTime, sortNo,
    /// useStatus 00 saved / 01 submitted / 02 withdrawn / 03 replied / 04 ended / 05 accepted / 06 not accepted,
    /// attachmentFileList, receiptAttachmentFileList: the reply's files, acceptanceLetterFileList).
    /// applyRaiseObjection: a new fileRelationId for a project of the projects records.
    /// confirmRaiseObjectionComplete: the objection (a new one, or objectionId's again) submitted, its files the
    /// entries of the package uploaded under fileRelationId, each as its AttachmentFileIndex.xml lists it
    /// (fileType 00 the objection letter, 01 an attachment). listBidderRaiseObjectionPages: the user's of
    /// tenderNoNumber, paged. getRaiseObjectionInfoByObjectionId; recallRaiseObjectionByObjectionId: a submitted,
    /// unanswered one of the user withdrawn.
    /// </summary>
    public static class ComplaintHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => store.Find("projects", "tenderNoNumber", request.Param("tenderNoNumber")) == null
                ? Reply.Fail("1", "项目不存在")
                : Reply.Ok(new JObject { ["fileRelationId"] = Guid.NewGuid().ToString("N") })), "applyRaiseObjection");

            server.Register(request => AsUser(store, request, user =>
            {
                JArray files = FilesOfPackage(server, request.Param("fileRelationId"));
                if (files == null)
                    return Reply.Fail("1", "异议文件未上传");
                string objectionId = request.Param("objectionId");
                JObject complaint = string.IsNullOrEmpty(objectionId) ? null : store.Find("complaints", "objectionId", objectionId);
                if (complaint != null && DataStore.Text(complaint, "userName") != user)
                    return Reply.Fail("1", "异议不存在");
                JObject fields = new JObject
                {
                    ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["tenderNo"] = request.Param("tenderNo"), ["tenderName"] = request.Param("tenderName"),
                    ["stageIds"] = request.Param("stageIds"), ["title"] = request.Param("title"), ["objectionMode"] = request.Param("objectionMode"),
                    ["objectionType"] = request.Param("objectionType"), ["address"] = request.Param("address"), ["supplierName"] = request.Param("supplierName"),
                    ["legalPerson"] = request.Param("legalPerson"), ["legalPersonPhone"] = request.Param("legalPersonPhone"), ["legalPersonEmail"] = request.Param("legalPersonEmail"),
                    ["grantauthPerson"] = request.Param("grantauthPerson"), ["grantauthPersonPhone"] = request.Param("grantauthPersonPhone"),
                    ["grantauthPersonEmail"] = request.Param("grantauthPersonEmail"), ["objectionbasicfactsContent"] = request.Param("objectionbasicfactsContent"),
                    ["fileRelationId"] = request.Param("fileRelationId"), ["attachmentFileList"] = files, ["useStatus"] = "01",
                    ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                if (complaint == null)
                {
                    fields["objectionId"] = Guid.NewGuid().ToString("N");
                    fields["userName"] = user;
                    fields["sortNo"] = store.Load("complaints").OfType<JObject>().Count(o => DataStore.Text(o, "userName") == user
                        && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")) + 1;
                    store.Add("complaints", fields);
                }
                else
                {
                    store.Update("complaints", items =>
                    {
                        JObject stored = items.OfType<JObject>().First(o => DataStore.Text(o, "objectionId") == objectionId);
                        stored.Merge(fields);
                    });
                }
                return Reply.Ok(null);
            }), "confirmRaiseObjectionComplete");

            server.Register(request => AsUser(store, request, user => BulletinHandlers.Page(request, store.Load("complaints").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")))),
                "listBidderRaiseObjectionPages");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject complaint = store.Find("complaints", "objectionId", request.Param("objectionId"));
                return complaint == null || DataStore.Text(complaint, "userName") != user ? Reply.Fail("1", "异议不存在") : Reply.Ok(complaint);
            }), "getRaiseObjectionInfoByObjectionId");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject complaint = store.Find("complaints", "objectionId", request.Param("objectionId"));
                if (complaint == null || DataStore.Text(complaint, "userName") != user || DataStore.Text(complaint, "useStatus") != "01")
                    return Reply.Fail("1", "该异议不能撤回");
                store.Update("complaints", items => items.OfType<JObject>().First(o => DataStore.Text(o, "objectionId") == request.Param("objectionId"))["useStatus"] = "02");
                return Reply.Ok(null);
            }), "recallRaiseObjectionByObjectionId");
        }

        /// <summary>
        /// The entries of the newest package uploaded under relationId, each kept as a file of its own with the
        /// index's id, name, ext and fileType; null when nothing was uploaded.
        /// </summary>
        private static JArray FilesOfPackage(Server server, string relationId)
        {
            DataStore store = server.Store;
            JObject package = string.IsNullOrEmpty(relationId) ? null
                : store.Load("files").OfType<JObject>().LastOrDefault(f => DataStore.Text(f, "fileRelationId") == relationId);
            if (package == null)
                return null;
            JArray files = new JArray();
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(store.FilesFolder, DataStore.Text(package, "fileId"))))
            {
                ZipArchiveEntry index = zip.Entries.FirstOrDefault(e => e.Name == "AttachmentFileIndex.xml");
                if (index == null)
                    return files;
                XElement root;
                using (Stream stream = index.Open()) root = XElement.Load(stream);
                foreach (XElement item in root.Elements())
                {
                    string id = Field(item, "id"), ext = Field(item, "ext");
                    ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.Name == id + "." + ext);
                    if (entry == null)
                        continue;
                    string fileId = Guid.NewGuid().ToString("N");
                    entry.ExtractToFile(Path.Combine(store.FilesFolder, fileId));
                    store.Add("files", new JObject { ["fileId"] = fileId, ["fileName"] = Field(item, "name"), ["fileSize"] = entry.Length.ToString() });
                    files.Add(new JObject
                    {
                        ["id"] = fileId, ["name"] = Field(item, "name"), ["ext"] = ext, ["fileSize"] = entry.Length.ToString(),
                        ["fileType"] = Field(item, "fileType"), ["status"] = "01", ["downloadUrl"] = server.BaseUrl + "download?fileId=" + fileId
                    });
                }
            }
            return files;
        }

        /// <summary>An element of an index entry, whatever the index's namespace.</summary>
        private static string Field(XElement item, string name)
        {
            return item.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
