// Stand-in for the bidding platform's web server: the agency-side program's bidding-file step (068's
// BiddingFile.FrmMakeBiddingFile through 117): the project's bidding files, their download records and the records of the
// bidders who obtained the documents.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public static partial class AgencyHandlers
    {
        /// <summary>
        /// tenderDocPackages records {procfileId, tenderId, fileQualificationType, packIds, packNos, stageIds, makeStatus,
        /// useStatus, auditStatus, createTime}: listMarkedTenderDocPackage answers those of tenderId (of the token's org) and
        /// fileQualificationType; listUnmarkedTenderDocPackage the project's packages that none of them holds;
        /// removeTenderdocByProcfileId deletes the record of procfileId (of the token's org).
        /// tenderDocDownloads records {procfileId, downloadOrgName, downloadTime}: listTenderDocDownloadPages, page by page.
        /// tenderRecordDetails records {tenderId, stageId, supplierId, supplierName, linker, linkerTel, linkerEmail,
        /// downloadTime, payStatus, price}: queryTenderRecordDetailList answers those of tenderId and stageIds page by page;
        /// queryTenderRecordList, for each package of those stages, the count and sum of the paid ones (payStatus "01").
        /// </summary>
        private static void RegisterBiddingFiles(Server server)
        {
            DataStore store = server.Store;
            Func<Request, JObject> projectOf = request =>
            {
                JObject user = UserOfToken(store, request.Token);
                return user == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("tenderId"));
            };
            Func<JObject, JObject[]> docsOf = project => store.Load("tenderDocPackages").OfType<JObject>()
                .Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id")).ToArray();
            Func<JObject, JObject[]> packsOf = project => store.Load("packages").OfType<JObject>()
                .Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id")).ToArray();
            Func<Request, string[]> stagesOf = request => request.Param("stageIds").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                return Reply.Ok(new JArray(docsOf(project).Where(o => DataStore.Text(o, "fileQualificationType") == request.Param("fileQualificationType"))));
            }, "listMarkedTenderDocPackage");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                string[] marked = docsOf(project).SelectMany(o => (DataStore.Text(o, "packIds") ?? "").Split(',')).ToArray();
                return Reply.Ok(new JArray(packsOf(project).Where(p => !marked.Contains(DataStore.Text(p, "packId"))).Select(p => new JObject
                {
                    ["packId"] = p["packId"], ["packNo"] = p["packNo"], ["packName"] = p["packName"], ["stageId"] = p["stageId"], ["tenderId"] = p["tenderId"], ["makeStatus"] = "01"
                })));
            }, "listUnmarkedTenderDocPackage");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                string[] projects = OrgProjects(store, user).Select(o => DataStore.Text(o, "id")).ToArray();
                Func<JObject, bool> own = o => DataStore.Text(o, "procfileId") == request.Param("procfileId") && projects.Contains(DataStore.Text(o, "tenderId"));
                if (!store.Load("tenderDocPackages").OfType<JObject>().Any(own))
                    return Reply.Fail("1", "招标文件不存在");
                store.Update("tenderDocPackages", items => items.Remove(items.OfType<JObject>().First(own)));
                return Reply.Ok(null);
            }, "removeTenderdocByProcfileId");

            server.Register(request =>
            {
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                return Page(store.Load("tenderDocDownloads").OfType<JObject>().Where(o => DataStore.Text(o, "procfileId") == request.Param("procfileId")), request);
            }, "listTenderDocDownloadPages");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                string[] stages = stagesOf(request);
                return Page(store.Load("tenderRecordDetails").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id") && stages.Contains(DataStore.Text(o, "stageId"))), request);
            }, "queryTenderRecordDetailList");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                string[] stages = stagesOf(request);
                JObject[] details = store.Load("tenderRecordDetails").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id")).ToArray();
                return Reply.Ok(new JArray(packsOf(project).Where(p => stages.Contains(DataStore.Text(p, "stageId"))).Select(p =>
                {
                    JObject[] paid = details.Where(d => DataStore.Text(d, "stageId") == DataStore.Text(p, "stageId") && DataStore.Text(d, "payStatus") == "01").ToArray();
                    return new JObject
                    {
                        ["bizId"] = p["stageId"], ["packNo"] = p["packNo"], ["packName"] = p["packName"],
                        ["totalPay"] = paid.Length.ToString(),
                        ["totalPrice"] = paid.Sum(d => { decimal price; return decimal.TryParse(DataStore.Text(d, "price"), out price) ? price : 0; }).ToString("0.00")
                    };
                })));
            }, "queryTenderRecordList");
        }
    }
}
