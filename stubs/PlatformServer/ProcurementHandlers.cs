// Stand-in for the bidding platform's web server: the non-tender (procurement) projects' requests (192, 262, 263).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// nonTenderProjects records are the procurement projects a supplier can join ({"tenderId",
    /// "tenderNo", "tenderName", "tenderMethod" 11/12/13, "packId", "bizId", "projectBuyersName",
    /// "quoteEndTime", "procfileId", "fileTypeContent", "fileTypeAttment", ...}).
    /// getSupplierProjectList (192): a page {records, current, size, total, pages} of them whose
    /// tenderName or tenderNo holds keyword.
    /// paymentOfTenderFeeMessage (262): data {procfileId, fileTypeContent, fileTypeAttment} of the
    /// project of packId. procurementFiles records are its files ({"fileId", "title", "extend",
    /// "fileType", "bizId"}, their bytes in the data folder's files/&lt;fileId&gt;): getFileDetail: data
    /// the files of bizId and fileType; downLoadFile: the bytes of fileId (a plain GET, no token).
    /// procurementNotices records are the result notices sent to suppliers ({"noticeId", "packId",
    /// "userName", "supplierId", "winningResultId", "noticeTitle", "sendTime", "noticeContext", ...}):
    /// listProcurementNoticeSupplierPages (263): a page of the user's notices of packId;
    /// queryNoticeOrSupplier: data the notice of supplierId and winningResultId.
    /// changeBulletinHtmlById (261, a change bulletin opened): data the user's changeBulletins record
    /// (see HomePageHandlers) of bizId id, its page in "contentText".
    /// procurementBulletins records are the bulletin (or invitation) of a pack ({"packId", "bizId",
    /// "title", "tenderNo", "tenderName", "buyersName", "quoteEndTime", "contentText", "changeInfoList"
    /// [{"bizId", "title", "relDate", "quoteEndTime", "contentText", "changeType"}]}):
    /// getSupplierBulletinListByTenderNoNumber (265): data the one of packId.
    /// </summary>
    public static class ProcurementHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Page(request, store.Load("nonTenderProjects").OfType<JObject>()
                .Where(o => new[] { "tenderName", "tenderNo" }.Any(f => (DataStore.Text(o, f) ?? "").Contains(request.Param("keyword")))).ToArray())),
                "getSupplierProjectList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject project = store.Find("nonTenderProjects", "packId", request.Param("packId"));
                return project == null ? Reply.Fail("1", "项目不存在") : Reply.Ok(new JObject
                {
                    ["procfileId"] = project["procfileId"],
                    ["fileTypeContent"] = project["fileTypeContent"],
                    ["fileTypeAttment"] = project["fileTypeAttment"]
                });
            }), "paymentOfTenderFeeMessage");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("procurementFiles").OfType<JObject>()
                .Where(o => DataStore.Text(o, "bizId") == request.Param("bizId") && DataStore.Text(o, "fileType") == request.Param("fileType"))))),
                "getFileDetail");

            server.Register(request =>
            {
                JObject file = store.Load("procurementFiles").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "fileId") == request.Param("fileId")
                    && DataStore.Text(o, "fileType") == request.Param("fileType"));
                string path = file == null ? null : Path.Combine(store.FilesFolder, Path.GetFileName(DataStore.Text(file, "fileId")));
                if (path == null || !File.Exists(path)) return Reply.Fail("1", "文件不存在");
                return new Reply { ContentType = "application/octet-stream", Body = File.ReadAllBytes(path) };
            }, "downLoadFile");

            server.Register(request => AsUser(store, request, user => Page(request, store.Load("procurementNotices").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "packId") == request.Param("packId")).ToArray())),
                "listProcurementNoticeSupplierPages");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject notice = store.Load("procurementNotices").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "supplierId") == request.Param("supplierId") && DataStore.Text(o, "winningResultId") == request.Param("winningResultId"));
                return notice == null ? Reply.Fail("1", "通知书不存在") : Reply.Ok(notice);
            }), "queryNoticeOrSupplier");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject bulletin = store.Load("changeBulletins").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "bizId") == request.Param("id"));
                return bulletin == null ? Reply.Fail("1", "变更公告不存在") : Reply.Ok(bulletin);
            }), "changeBulletinHtmlById");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject bulletin = store.Find("procurementBulletins", "packId", request.Param("packId"));
                return bulletin == null ? Reply.Fail("1", "没有采购公告") : Reply.Ok(bulletin);
            }), "getSupplierBulletinListByTenderNoNumber");
        }

        /// <summary>
        /// data {records, current, size, total, pages}: page pageNo (1-based) of pageSize.
        /// </summary>
        private static Reply Page(Request request, JObject[] items)
        {
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            return Reply.Ok(new JObject
            {
                ["records"] = new JArray(items.Skip((page - 1) * size).Take(size)),
                ["current"] = page.ToString(),
                ["size"] = size.ToString(),
                ["total"] = items.Length.ToString(),
                ["pages"] = ((items.Length + size - 1) / size).ToString()
            });
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
