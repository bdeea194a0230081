// Stand-in for the bidding platform's web server: the tender document made with the tender document maker (167).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// tenderProcfiles records: tenderNoNumber, stageIds, fileRelationId, biddingFileChangedTime, and once confirmed
    /// fileId, sourceFileName, useStatus. getBiddingFileApply (tenderNo, stageIds, tenderNoNumber): data.downUrl, the
    /// download of the last confirmed document of that tender and those packs, empty when there is none.
    /// submitBiddingFileApply: a new record with a new fileRelationId and biddingFileChangedTime for the upload;
    /// applyClarificationProcfile (the clarified document of clarificationId, which the maker asks for when it has no
    /// commonBiddingFile start, as offline): the same for a clarifications record, refused for an unknown one.
    /// getClarificationProcfileFileApply (clarificationId): data, the download of the last confirmed clarified document
    /// of that clarification, empty when there is none.
    /// confirmTenderProcfileComplete (and confirmClarificationProcfileComplete): the uploaded file (the files record of
    /// that fileRelationId) confirmed on the record: fileId, sourceFileName, useStatus; refused without an uploaded file.
    /// getMattersByPackIds (tenderNumber, stageIds): the subject matters (matterList) of the packs (projects' packInfoList) of those stages.
    /// getTenderProjectVarInfo (tenderNoNumber): the project's text values by name (tenderName ...), which the maker
    /// writes into the data items of those names.
    /// </summary>
    public static class TenderDocumentHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;
            server.Register(request =>
            {
                JObject last = store.Load("tenderProcfiles").OfType<JObject>().LastOrDefault(o => DataStore.Text(o, "fileId") != ""
                    && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && DataStore.Text(o, "stageIds") == request.Param("stageIds"));
                return Reply.Ok(new JObject { ["downUrl"] = last == null ? "" : server.BaseUrl + "download?fileId=" + DataStore.Text(last, "fileId") });
            }, "getBiddingFileApply");

            server.Register(request =>
            {
                JObject last = store.Load("tenderProcfiles").OfType<JObject>().LastOrDefault(o => DataStore.Text(o, "fileId") != ""
                    && DataStore.Text(o, "clarificationId") == request.Param("clarificationId"));
                return Reply.Ok(last == null ? "" : server.BaseUrl + "download?fileId=" + DataStore.Text(last, "fileId"));
            }, "getClarificationProcfileFileApply");

            server.Register(request =>
            {
                JObject record = new JObject
                {
                    ["tenderNoNumber"] = request.Param("tenderNoNumber"),
                    ["stageIds"] = request.Param("stageIds"),
                    ["fileRelationId"] = Guid.NewGuid().ToString("N"),
                    ["biddingFileChangedTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                store.Add("tenderProcfiles", record);
                return Reply.Ok(new JObject { ["fileRelationId"] = record["fileRelationId"], ["biddingFileChangedTime"] = record["biddingFileChangedTime"] });
            }, "submitBiddingFileApply");

            server.Register(request =>
            {
                if (store.Find("clarifications", "clarificationId", request.Param("clarificationId")) == null)
                    return Reply.Fail("1", "澄清不存在");
                JObject record = new JObject
                {
                    ["clarificationId"] = request.Param("clarificationId"),
                    ["fileRelationId"] = Guid.NewGuid().ToString("N"),
                    ["biddingFileChangedTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                store.Add("tenderProcfiles", record);
                return Reply.Ok(new JObject { ["fileRelationId"] = record["fileRelationId"], ["biddingFileChangedTime"] = record["biddingFileChangedTime"] });
            }, "applyClarificationProcfile");

            server.Register(request =>
            {
                JObject file = store.Find("files", "fileRelationId", request.Param("fileRelationId"));
                if (file == null)
                    return Reply.Fail("1", "文件未上传");
                store.Update("tenderProcfiles", items =>
                {
                    foreach (JObject record in items.OfType<JObject>().Where(o => DataStore.Text(o, "fileRelationId") == request.Param("fileRelationId")))
                    {
                        record["fileId"] = DataStore.Text(file, "fileId");
                        record["sourceFileName"] = request.Param("sourceFileName");
                        record["useStatus"] = request.Param("useStatus");
                    }
                });
                return Reply.Ok(null);
            }, "confirmTenderProcfileComplete", "confirmClarificationProcfileComplete");

            server.Register(request =>
            {
                JObject project = store.Find("projects", "tenderNoNumber", request.Param("tenderNumber"));
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                string[] stageIds = request.Param("stageIds").Split(',');
                return Reply.Ok(new JArray((project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>()
                    .Where(p => stageIds.Contains(DataStore.Text(p, "stageId"))).SelectMany(p => (p["matterList"] as JArray ?? new JArray()).OfType<JObject>())));
            }, "getMattersByPackIds");

            server.Register(request =>
            {
                JObject project = store.Find("projects", "tenderNoNumber", request.Param("tenderNoNumber"));
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                return Reply.Ok(new JObject(project.Properties().Where(p => p.Value.Type == JTokenType.String)));
            }, "getTenderProjectVarInfo");
        }
    }
}
