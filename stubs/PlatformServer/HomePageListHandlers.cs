// Stand-in for the bidding platform's web server: the home page's own lists (024): my bidding
// documents, my invitations and the counts at the page's top.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// biddingDocuments records are the bidding documents of the supplier's projects as the platform
    /// sends them ({"userName", "tenderId", "tenderNo", "tenderNoNumber", "tenderName", "title",
    /// "fileType", "documentPrice", "tenderDocumentReceiveStartTime", "tenderDocumentReceiveEndTime",
    /// "submitEndTime", "openBidStartTime", "packList" ...}); invitations records are the invitations
    /// sent to the supplier ({"userName", "id", "tenderNoNumber", "tenderName", "title",
    /// "invitationPublishTime", "projectBuyersName", "confirmEndTime", ...}).
    /// getSupplierBiddingDocumentList: data {records, current, pages, size, total}: the user's
    /// documents whose title or tenderName holds keyWord, whose tenderDocumentReceiveStartTime lies
    /// within startTime..endTime (when given), latest submitEndTime first, page pageNo of pageSize.
    /// listTenderInvitationSupplierPages: the same page of the user's invitations whose title or
    /// tenderName holds keyword and whose invitationPublishTime lies within startTime..endTime,
    /// newest first. getSupplierStatisticsInfo: data {todayOpening, myInvite}: the number of the
    /// user's documents opening today and of the user's invitations.
    /// </summary>
    public static class HomePageListHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => !string.IsNullOrEmpty(request.Param("bulletinId")) || !string.IsNullOrEmpty(request.Param("inventId"))
                ? ModuleHandlers.BiddingDocumentsOf(store, request) : BulletinHandlers.AsUser(store, request, user =>
            {
                string keyword = request.Param("keyWord");
                return BulletinHandlers.Page(request, Of(store, "biddingDocuments", user).Where(o =>
                    (keyword == "" || new[] { "title", "tenderName" }.Any(f => (DataStore.Text(o, f) ?? "").Contains(keyword)))
                    && BulletinHandlers.InTime(DataStore.Text(o, "tenderDocumentReceiveStartTime"), request.Param("startTime"), request.Param("endTime")))
                    .OrderByDescending(o => DataStore.Text(o, "submitEndTime") ?? "", StringComparer.Ordinal));
            }), "getSupplierBiddingDocumentList");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string keyword = request.Param("keyword");
                return BulletinHandlers.Page(request, Of(store, "invitations", user).Where(o =>
                    (keyword == "" || new[] { "title", "tenderName" }.Any(f => (DataStore.Text(o, f) ?? "").Contains(keyword)))
                    && BulletinHandlers.InTime(DataStore.Text(o, "invitationPublishTime"), request.Param("startTime"), request.Param("endTime")))
                    .OrderByDescending(o => DataStore.Text(o, "invitationPublishTime") ?? "", StringComparer.Ordinal));
            }), "listTenderInvitationSupplierPages");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                return Reply.Ok(new JObject
                {
                    ["todayOpening"] = Of(store, "biddingDocuments", user).Count(o => (DataStore.Text(o, "openBidStartTime") ?? "").StartsWith(today)).ToString(),
                    ["myInvite"] = Of(store, "invitations", user).Count().ToString()
                });
            }), "getSupplierStatisticsInfo");
        }

        private static System.Collections.Generic.IEnumerable<JObject> Of(DataStore store, string collection, string user)
        {
            return store.Load(collection).OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user);
        }
    }
}
