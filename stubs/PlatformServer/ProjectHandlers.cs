// Stand-in for the bidding platform's web server: the project service (the supplier's projects and packs).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// The projects collection holds one record per tender project, as the platform sends it: the
    /// project's fields and its packs in packInfoList.
    /// getMyProjectList: data.tenderProjectList, the projects whose tenderName, tenderNo or
    /// tenderNoNumber contains keyword and whose createTime lies within fromDate..toDate (when given),
    /// from startNumber (0-based) on, at most pageSize of them, without their packs.
    /// getProjectInfoByCode: data.tenderProjectInfo, the project of tenderNo (and tenderNoNumber when given); a pack the
    /// asking account registered for (applyInfos) has that registration's auditStatus as isSignUp, the latest one's; a pack
    /// it registered for without a form (signups, of the pack's stageId) has that signup's signupStatus ("01" registered).
    /// getProjectBaseInfoByTenderNoNumber: data is the project of tenderNoNumber.
    /// getPackListByStageIds: data.packInfoList, the packs of that project whose packCode is in packCodes
    /// and whose stageId is in stageIds (comma lists; empty or "0" means all).
    /// getGoodsPriceDetails: data.goodsPriceDetails, the price detail table (a table's XML, its first row the
    /// header) of the goodsPriceDetails record of tenderNo and packCode.
    /// projectRounds records are the rounds of a multi-round project (tenderNoNumber, roundId, roundCode,
    /// bidDocumentType, isFinishBidPrice, bidStartTime, bidEndTime, bidOpeningTime).
    /// getProjectRoundInfoList: data.projectRoundInfoList, the rounds of tenderNoNumber, the latest
    /// (the current one) first.
    /// </summary>
    public static class ProjectHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request =>
            {
                string keyword = request.Param("keyword");
                string fromDate = request.Param("fromDate");
                string toDate = request.Param("toDate");
                int start, size;
                int.TryParse(request.Param("startNumber"), out start);
                if (!int.TryParse(request.Param("pageSize"), out size) || size <= 0) size = int.MaxValue;
                var list = server.Store.Load("projects").OfType<JObject>().Where(o =>
                    (keyword == "" || new[] { "tenderName", "tenderNo", "tenderNoNumber" }.Any(f => (DataStore.Text(o, f) ?? "").Contains(keyword)))
                    && (fromDate == "" || string.CompareOrdinal(DataStore.Text(o, "createTime") ?? "", fromDate) >= 0)
                    && (toDate == "" || string.CompareOrdinal(DataStore.Text(o, "createTime") ?? "", toDate + "\uffff") <= 0))
                    .Skip(Math.Max(start, 0)).Take(size)
                    .Select(o => { JObject p = (JObject)o.DeepClone(); p.Remove("packInfoList"); return p; });
                return Reply.Ok(new JObject { ["tenderProjectList"] = new JArray(list) });
            }, "getMyProjectList");

            server.Register(request =>
            {
                JObject project = FindProject(server, request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                project = (JObject)project.DeepClone();
                JObject token = server.Store.Find("tokens", "accessToken", request.Token);
                foreach (JObject signup in server.Store.Load("signups").OfType<JObject>().Where(s => token != null && DataStore.Text(s, "userName") == DataStore.Text(token, "userName")))
                    foreach (JObject pack in (project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Where(p => DataStore.Text(p, "stageId") == DataStore.Text(signup, "stageId")))
                        pack["isSignUp"] = signup["signupStatus"];
                foreach (JObject apply in server.Store.Load("applyInfos").OfType<JObject>().Where(a => token != null && DataStore.Text(a, "userName") == DataStore.Text(token, "userName")))
                    foreach (JObject pack in (project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>()
                        .Where(p => (apply["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Any(a => DataStore.Text(a, "stageId") == DataStore.Text(p, "stageId"))))
                        pack["isSignUp"] = apply["auditStatus"];
                return Reply.Ok(new JObject { ["tenderProjectInfo"] = project });
            }, "getProjectInfoByCode");

            server.Register(request =>
            {
                JObject project = server.Store.Find("projects", "tenderNoNumber", request.Param("tenderNoNumber"));
                return project == null ? Reply.Fail("1", "项目不存在") : Reply.Ok(project);
            }, "getProjectBaseInfoByTenderNoNumber");

            server.Register(request =>
            {
                JObject project = FindProject(server, request);
                if (project == null) return Reply.Fail("1", "项目不存在");
                string[] packCodes = ListOf(request.Param("packCodes"));
                string[] stageIds = ListOf(request.Param("stageIds"));
                JArray packs = new JArray((project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Where(p =>
                    (packCodes == null || packCodes.Contains(DataStore.Text(p, "packCode")))
                    && (stageIds == null || stageIds.Contains(DataStore.Text(p, "stageId")))));
                return Reply.Ok(new JObject { ["packInfoList"] = packs });
            }, "getPackListByStageIds");

            server.Register(request =>
            {
                JObject details = server.Store.Load("goodsPriceDetails").OfType<JObject>().FirstOrDefault(o =>
                    DataStore.Text(o, "tenderNo") == request.Param("tenderNo") && DataStore.Text(o, "packCode") == request.Param("packCode"));
                return details == null ? Reply.Fail("1", "没有报价明细") : Reply.Ok(new JObject { ["goodsPriceDetails"] = DataStore.Text(details, "table") });
            }, "getGoodsPriceDetails");

            server.Register(request => Reply.Ok(new JObject
            {
                ["projectRoundInfoList"] = new JArray(server.Store.Load("projectRounds").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))
                    .OrderByDescending(o => DataStore.Text(o, "roundCode"), StringComparer.Ordinal))
            }), "getProjectRoundInfoList");
        }

        private static JObject FindProject(Server server, Request request)
        {
            string tenderNoNumber = request.Param("tenderNoNumber");
            return server.Store.Load("projects").OfType<JObject>().FirstOrDefault(o =>
                DataStore.Text(o, "tenderNo") == request.Param("tenderNo")
                && (tenderNoNumber == "" || DataStore.Text(o, "tenderNoNumber") == tenderNoNumber));
        }

        /// <summary>
        /// A comma list, or null for "all" (empty or "0").
        /// </summary>
        private static string[] ListOf(string value)
        {
            return value == "" || value == "0" ? null : value.Split(',').Select(s => s.Trim()).ToArray();
        }
    }
}
