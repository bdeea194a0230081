// Stand-in for the bidding platform's web server: the requests of a project's detail modules
// (bidding documents of a bulletin or an invitation, 177).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// biddingDocuments records are the platform's bidding documents as it sends them (tenderId,
    /// tenderNoNumber, title, documentPrice, tenderDocumentSaleMethod, tenderDocumentReceiveStartTime /
    /// EndTime, packList with the packs' stageId ...) with the bulletinId or inventId they are published
    /// under. getSupplierBiddingDocumentList: those of bulletinId (and tenderNoNumber), or of inventId.
    /// clarifyAddenda records are the tenderer's clarifications and addenda of a project (id, title,
    /// clarifyType, createTime, receiptStatus, clarifyattachmentFileList ...) with its tenderNoNumber (085).
    /// listClarificationOfToolesPages: those of tenderNoNumber (of a stage of stageIds when both name one).
    /// bidBonds records are a bidder's bid bonds of a pack (stageId, packName, price, endTime,
    /// bidCashDepositPayStatus, transferTypes ...) with its userName and tenderNoNumber (158).
    /// getSupplierBidBondListNew: the user's bonds of tenderNoNumber.
    /// </summary>
    public static class ModuleHandlers
    {
        /// <summary>The bidding documents of one bulletin (bulletinId, tenderNoNumber) or one invitation (inventId), as 177's module asks.</summary>
        public static Reply BiddingDocumentsOf(DataStore store, Request request)
        {
            return AsUser(store, request, user =>
            {
                string inventId = request.Param("inventId");
                return Reply.Ok(new JArray(store.Load("biddingDocuments").OfType<JObject>().Where(o => string.IsNullOrEmpty(inventId)
                    ? DataStore.Text(o, "bulletinId") == request.Param("bulletinId") && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")
                    : DataStore.Text(o, "inventId") == inventId)));
            });
        }

        public static void Register(Server server)
        {
            DataStore store = server.Store;

            // getSupplierBiddingDocumentList: the home page's paged list (HomePageListHandlers) hands a bulletin's or an invitation's here.

            server.Register(request => AsUser(store, request, user =>
            {
                string stageIds = request.Param("stageIds");
                return Reply.Ok(new JArray(store.Load("clarifyAddenda").OfType<JObject>().Where(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")
                    && (string.IsNullOrEmpty(stageIds) || string.IsNullOrEmpty(DataStore.Text(o, "stageIds")) || DataStore.Text(o, "stageIds").Split(',').Intersect(stageIds.Split(',')).Any()))));
            }), "listClarificationOfToolesPages");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("bidBonds").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))),
                "getSupplierBidBondListNew");
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
