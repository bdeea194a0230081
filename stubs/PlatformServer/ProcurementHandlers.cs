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
    /// The quotation (254): nonTenderStages records are the rounds of a pack ({"packId", "id", "stageId",
    /// "stageNo", "quoteStartTime", "quoteEndTime", "useStatus", "isLast"}); nonTenderOffers records are a
    /// user's offer in a round ({"userName", "supplierId", "supplierName", "offerId", "packId", "tenderId",
    /// "stageId", "quoteEndTime", "useStatus" 00/01/02, "offerDetailList" [lines with "taxUnitPrice"], ...}).
    /// getStageListByPackId: data {supplierId, stageList}; queryNoOfferByPackId: the user's offer of
    /// packId and stageId; saveOrUpdateOffer: the lines (offerList), offerTotal and offerTotalChinese
    /// kept (refused once submitted), data {offerRecordCode}; submitOrUndoOffer: operType 01 submits
    /// (every line priced, else refused) and adds a nonTenderOfferRecords record, 02 revokes;
    /// offerRecordBySupplierId: a page of the records of stageId and supplierId; immediatelyQuotedPrice:
    /// the offer's supplier and its project (nonTenderProjects) for the quotation sheet.
    /// getProtProcurementBidReplyList, getFileDetaillist: the files uploaded (see FileHandlers) for bizId
    /// and fileType; delBidReply, delFile: one removed; getSupplierBySignatureReportByPackId: the
    /// nonTenderReports records of packId and supplierId.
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

            // Also the attachments uploaded with upLoadFile (AgencyHandlers' files records).
            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("procurementFiles").OfType<JObject>().Concat(store.Load("files").OfType<JObject>())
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

            server.Register(request => AsUser(store, request, user =>
            {
                JObject offer = Offers(store, user).FirstOrDefault(o => DataStore.Text(o, "packId") == request.Param("packId"));
                return Reply.Ok(new JObject
                {
                    ["supplierId"] = offer == null ? "" : offer["supplierId"],
                    ["stageList"] = new JArray(store.Load("nonTenderStages").OfType<JObject>().Where(o => DataStore.Text(o, "packId") == request.Param("packId")))
                });
            }), "getStageListByPackId");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject offer = Offers(store, user).FirstOrDefault(o => DataStore.Text(o, "packId") == request.Param("packId") && DataStore.Text(o, "stageId") == request.Param("stageId"));
                return offer == null ? Reply.Fail("1", "没有报价信息") : Reply.Ok(offer);
            }), "queryNoOfferByPackId");

            server.Register(request => AsUser(store, request, user => ChangeOffer(store, user, request.Param("offerId"), offer =>
            {
                if (DataStore.Text(offer, "useStatus") == "01") return Reply.Fail("1", "报价已提交，不能修改");
                offer["offerDetailList"] = JArray.Parse(request.Param("offerList") ?? "[]");
                offer["offerTotal"] = request.Param("offerTotal");
                offer["offerTotalChinese"] = request.Param("offerTotalChinese");
                return Reply.Ok(new JObject { ["offerRecordCode"] = "BJ-" + DataStore.Text(offer, "offerId") });
            })), "saveOrUpdateOffer");

            server.Register(request => AsUser(store, request, user => ChangeOffer(store, user, request.Param("offerId"), offer =>
            {
                if (request.Param("operType") == "02")
                {
                    offer["useStatus"] = "02";
                    return Reply.Ok(new JObject());
                }
                JArray lines = string.IsNullOrEmpty(request.Param("offerList")) ? (JArray)offer["offerDetailList"] ?? new JArray() : JArray.Parse(request.Param("offerList"));
                if (lines.OfType<JObject>().Any(l => string.IsNullOrEmpty(DataStore.Text(l, "taxUnitPrice")))) return Reply.Fail("1", "报价不能为空");
                offer["offerDetailList"] = lines;
                offer["useStatus"] = "01";
                store.Add("nonTenderOfferRecords", new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"),
                    ["packId"] = offer["packId"],
                    ["stageId"] = offer["stageId"],
                    ["supplierId"] = offer["supplierId"],
                    ["supplierName"] = offer["supplierName"],
                    ["useStatus"] = "01",
                    ["createUser"] = user,
                    ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["offerIp"] = "127.0.0.1"
                });
                return Reply.Ok(new JObject());
            })), "submitOrUndoOffer");

            server.Register(request => AsUser(store, request, user => Page(request, store.Load("nonTenderOfferRecords").OfType<JObject>()
                .Where(o => DataStore.Text(o, "stageId") == request.Param("stageId") && DataStore.Text(o, "supplierId") == request.Param("supplierId")).ToArray())),
                "offerRecordBySupplierId");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject offer = Offers(store, user).FirstOrDefault(o => DataStore.Text(o, "packId") == request.Param("packId"));
                JObject project = store.Find("nonTenderProjects", "packId", request.Param("packId"));
                if (offer == null || project == null) return Reply.Fail("1", "没有报价信息");
                return Reply.Ok(new JObject
                {
                    ["supplierName"] = offer["supplierName"],
                    ["linker"] = offer["linker"],
                    ["linkerTel"] = offer["linkerTel"],
                    ["linkerEmail"] = offer["linkerEmail"],
                    ["tenderName"] = project["tenderName"],
                    ["tenderNo"] = project["tenderNo"],
                    ["projectBuyersName"] = project["projectBuyersName"]
                });
            }), "immediatelyQuotedPrice");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("files").OfType<JObject>()
                .Where(o => DataStore.Text(o, "bizId") == request.Param("bizId") && DataStore.Text(o, "fileType") == request.Param("fileType"))))),
                "getProtProcurementBidReplyList", "getFileDetaillist");

            server.Register(request => AsUser(store, request, user =>
            {
                int removed = 0;
                store.Update("files", files =>
                {
                    foreach (JObject file in files.OfType<JObject>().Where(o => DataStore.Text(o, "fileId") == request.Param("fileId")).ToList())
                    {
                        file.Remove();
                        removed++;
                    }
                });
                return removed == 0 ? Reply.Fail("1", "文件不存在") : Reply.Ok(new JObject());
            }), "delBidReply", "delFile");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("nonTenderReports").OfType<JObject>()
                .Where(o => DataStore.Text(o, "packId") == request.Param("packId") && DataStore.Text(o, "supplierId") == request.Param("supplierId"))))),
                "getSupplierBySignatureReportByPackId");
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

        private static System.Collections.Generic.IEnumerable<JObject> Offers(DataStore store, string user)
        {
            return store.Load("nonTenderOffers").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user);
        }

        /// <summary>
        /// change on the user's offer offerId, kept when the answer is a success.
        /// </summary>
        private static Reply ChangeOffer(DataStore store, string user, string offerId, Func<JObject, Reply> change)
        {
            Reply reply = Reply.Fail("1", "报价不存在");
            store.Update("nonTenderOffers", offers =>
            {
                JObject offer = offers.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "offerId") == offerId);
                if (offer != null) reply = change(offer);
            });
            return reply;
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
