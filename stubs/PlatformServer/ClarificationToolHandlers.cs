// Stand-in for the bidding platform's web server: the clarification letter made with the general file maker (181).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getOpenToolsUrl (tenderClarification, form parameters accessToken and clarificationId): the start parameter
    /// string 068 hands the tool, built from the clarification (clarifications record), its tender (tenderProjects by
    /// tenderId) and the token's user: userName, accessToken, generalFileType 42 (clarification), tenderNo,
    /// tenderNoNumber (the tender's number), tenderProjectType, stageType, isPack, relationId (the clarificationId) and a
    /// timeStamp under which the clarification's packs are kept (toolStarts); refused for an unknown token or
    /// clarification. getClarificationBizByTimeStamp: the packCodes and stageIds kept under that timeStamp.
    /// getAllClarificationInfo: the clarification's fields as text (the tool's variables). applyAddendumClarification:
    /// a new fileRelationId for the letter's upload, kept on the record; confirmAddendumClarificationComplete: the
    /// uploaded file (the files record of that fileRelationId) confirmed: fileId, sourceFileName, and auditStatus 00 (to
    /// be audited); refused without an uploaded file. getPackSupplierListByStageIds: the packages of the tender numbered
    /// tenderNoNumber whose stageId is one of stageIds, with their suppliers (the package's supplierInfoList, if any).
    /// </summary>
    public static class ClarificationToolHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;
            server.Register(request =>
            {
                JObject user = AgencyHandlers.UserOfToken(store, request.Token);
                JObject clarification = user == null ? null : store.Find("clarifications", "clarificationId", request.Param("clarificationId"));
                JObject project = clarification == null ? null : store.Find("tenderProjects", "id", DataStore.Text(clarification, "tenderId"));
                if (project == null)
                    return Reply.Fail("1", user == null ? "登录已失效" : "澄清不存在");
                JArray packs = clarification["packInfoVoList"] as JArray ?? new JArray();
                string timeStamp = DateTime.Now.Ticks.ToString();
                store.Add("toolStarts", new JObject
                {
                    ["timeStamp"] = timeStamp,
                    ["tenderNoNumber"] = project["tenderNo"],
                    ["packCodes"] = string.Join(",", packs.Select(p => (string)p["packNo"])),
                    ["stageIds"] = string.Join(",", packs.Select(p => (string)p["stageId"]))
                });
                return Reply.Ok(string.Format("userName={0}&accessToken={1}&generalFileType=42&tenderNo={2}&tenderNoNumber={2}&tenderProjectType={3}&stageType={4}&isPack={5}&relationId={6}&timeStamp={7}",
                    Uri.EscapeDataString(DataStore.Text(user, "userName")), Uri.EscapeDataString(request.Token), Uri.EscapeDataString(DataStore.Text(project, "tenderNo")),
                    DataStore.Text(project, "tenderProjectType"), DataStore.Text(project, "stageType"), packs.Count > 0 ? "01" : "00",
                    request.Param("clarificationId"), timeStamp));
            }, "getOpenToolsUrl");

            server.Register(request =>
            {
                JObject start = store.Find("toolStarts", "timeStamp", request.Param("timeStamp"));
                return start == null || DataStore.Text(start, "tenderNoNumber") != request.Param("tenderNoNumber")
                    ? Reply.Fail("1", "启动参数不存在")
                    : Reply.Ok(new JObject { ["packCodes"] = start["packCodes"], ["stageIds"] = start["stageIds"] });
            }, "getClarificationBizByTimeStamp");

            server.Register(request =>
            {
                JObject clarification = store.Find("clarifications", "clarificationId", request.Param("clarificationId"));
                if (clarification == null)
                    return Reply.Fail("1", "澄清不存在");
                JObject data = new JObject();
                foreach (JProperty field in clarification.Properties().Where(p => p.Value.Type != JTokenType.Array && p.Value.Type != JTokenType.Object))
                    data[field.Name] = DataStore.Text(clarification, field.Name);
                return Reply.Ok(data);
            }, "getAllClarificationInfo");

            server.Register(request =>
            {
                if (store.Find("clarifications", "clarificationId", request.Param("clarificationId")) == null)
                    return Reply.Fail("1", "澄清不存在");
                string fileRelationId = Guid.NewGuid().ToString("N");
                Change(store, request.Param("clarificationId"), record => record["fileRelationId"] = fileRelationId);
                return Reply.Ok(fileRelationId);
            }, "applyAddendumClarification");

            server.Register(request =>
            {
                JObject file = store.Find("files", "fileRelationId", request.Param("fileRelationId"));
                if (file == null)
                    return Reply.Fail("1", "文件未上传");
                Change(store, request.Param("clarificationId"), record =>
                {
                    record["sourceFileName"] = request.Param("sourceFileName");
                    record["fileId"] = DataStore.Text(file, "fileId");
                    record["auditStatus"] = "00";
                });
                return Reply.Ok(null);
            }, "confirmAddendumClarificationComplete");

            server.Register(request =>
            {
                JObject project = store.Find("tenderProjects", "tenderNo", request.Param("tenderNoNumber"));
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                string[] stageIds = request.Param("stageIds").Split(',');
                return Reply.Ok(new JArray(store.Load("packages").OfType<JObject>()
                    .Where(p => DataStore.Text(p, "tenderId") == DataStore.Text(project, "id") && stageIds.Contains(DataStore.Text(p, "stageId")))
                    .Select(p => new JObject
                    {
                        ["packId"] = p["packId"], ["packCode"] = p["packNo"], ["packName"] = p["packName"], ["packNumber"] = p["packNo"],
                        ["supplierInfoList"] = p["supplierInfoList"] ?? new JArray()
                    })));
            }, "getPackSupplierListByStageIds");
        }

        private static void Change(DataStore store, string clarificationId, Action<JObject> change)
        {
            store.Update("clarifications", records =>
            {
                foreach (JObject record in records.OfType<JObject>().Where(r => DataStore.Text(r, "clarificationId") == clarificationId))
                    change(record);
            });
        }
    }
}
