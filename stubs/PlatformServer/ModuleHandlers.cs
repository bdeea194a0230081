// Stand-in for the bidding platform's web server: the requests of a project's detail modules
// (bidding documents of a bulletin or an invitation, 177).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// biddingDocuments records are the platform's bidding documents as it sends them (tenderId,
    /// tenderNoNumber, title, documentPrice, tenderDocumentSaleMethod, tenderDocumentReceiveStartTime /
    /// EndTime, packList with the packs' stageId ...) with the bulletinId or inventId they are published
    /// under. getSupplierBiddingDocumentList: the user's of bulletinId (and tenderNoNumber), or of inventId.
    /// clarifyAddenda records are the tenderer's clarifications and addenda of a project (id, title,
    /// clarifyType, createTime, receiptStatus, clarifyattachmentFileList ...) with its tenderNoNumber (085).
    /// listClarificationOfToolesPages: those of tenderNoNumber (of a stage of stageIds when both name one), with the user's
    /// read and receipt state (ProjectClarifyHandlers).
    /// bidBonds records are a bidder's bid bonds of a pack (stageId, packName, price, endTime,
    /// bidCashDepositPayStatus, transferTypes ...) with its userName and tenderNoNumber (158).
    /// getSupplierBidBondListNew: the user's bonds of tenderNoNumber.
    /// bidOpeningObjections records are a bidder's bid-opening objections (id, title, content, linker, linkerTel,
    /// linkerEMail, creationTime, recoveryStatus 00 / 01 answered, recoveryContent, recoveryTime, recoveryLinker,
    /// recoveryAttachmentFileList ...) with its userName, tenderNoNumber and packCodes (221).
    /// ApplyBidOpeningObjection: allowed on a project of the projects records; CreatBidOpeningObjection: a new one,
    /// its attachmentFileList the uploaded files of objectionAttachmentID (their fileRelationId);
    /// GetBidOpeningObjectionList: the user's of tenderNoNumber and packCode.
    /// winResults records are the win-result publicity bulletins of a project (bulletinId, title, tenderNoNumber,
    /// bulletinFileUrl, bulletinStartTime, bulletinEndTime: the objection deadline, attachmentList ...) (288).
    /// getWinResultList: those of tenderNoNumber.
    /// </summary>
    public static class ModuleHandlers
    {
        /// <summary>The bidding documents of one bulletin (bulletinId, tenderNoNumber) or one invitation (inventId), as 177's module asks.</summary>
        public static Reply BiddingDocumentsOf(DataStore store, Request request)
        {
            return AsUser(store, request, user =>
            {
                string inventId = request.Param("inventId");
                return Reply.Ok(new JArray(store.Load("biddingDocuments").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && (string.IsNullOrEmpty(inventId)
                    ? DataStore.Text(o, "bulletinId") == request.Param("bulletinId") && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")
                    : DataStore.Text(o, "inventId") == inventId))));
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
                    && (string.IsNullOrEmpty(stageIds) || string.IsNullOrEmpty(DataStore.Text(o, "stageIds")) || DataStore.Text(o, "stageIds").Split(',').Intersect(stageIds.Split(',')).Any()))
                    .Select(o => ProjectClarifyHandlers.ClarifyAddendumOfUser(store, o, user))));
            }), "listClarificationOfToolesPages");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("bidBonds").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))),
                "getSupplierBidBondListNew");

            server.Register(request => AsUser(store, request, user => store.Find("projects", "tenderNoNumber", request.Param("tenderNoNumber")) == null
                ? Reply.Fail("1", "项目不存在") : Reply.Ok(null)), "ApplyBidOpeningObjection");

            server.Register(request => AsUser(store, request, user =>
            {
                string relationId = request.Param("objectionAttachmentID");
                JArray attachments = new JArray(store.Load("files").OfType<JObject>().Where(f => !string.IsNullOrEmpty(relationId) && DataStore.Text(f, "fileRelationId") == relationId)
                    .Select(f => new JObject { ["fileName"] = Path.GetFileName(DataStore.Text(f, "fileName") ?? DataStore.Text(f, "fileId")), ["size"] = DataStore.Text(f, "fileSize"),
                        ["downloadUrl"] = server.BaseUrl + "download?fileId=" + DataStore.Text(f, "fileId") }));
                store.Add("bidOpeningObjections", new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"), ["userName"] = user, ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["packCodes"] = request.Param("packCodes"),
                    ["title"] = request.Param("objectionTitle"), ["content"] = request.Param("objectionContent"), ["linker"] = request.Param("linker"),
                    ["linkerTel"] = request.Param("linkerTel"), ["linkerEMail"] = request.Param("linkerEMail"), ["creationTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["recoveryStatus"] = "00", ["attachmentFileList"] = attachments
                });
                return Reply.Ok(null);
            }), "CreatBidOpeningObjection");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["bidOpeningObjectionList"] = new JArray(store.Load("bidOpeningObjections").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && (DataStore.Text(o, "packCodes") ?? "").Split(',').Contains(request.Param("packCode"))))
            })), "GetBidOpeningObjectionList");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(store.Load("winResults").OfType<JObject>()
                .Where(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber"))))), "getWinResultList");
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
