// Stand-in for the bidding platform's web server: the project page's bidding-document list (177's FrmMain), a
// document's detail and the company's joined projects.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// biddingDocuments records (see HomePageListHandlers): a document of the user's project with its packList.
    /// getSupplierBiddingDocumentPackList (tenderNoNumber, pageNo, pageSize): data {records ...}: one row per pack of the
    /// user's documents of the project, the pack's own fields over the document's (procfileId, title, downloadUrl,
    /// documentVersion, tenderDocumentSaleMethod ...). getSupplierBiddingDocumentDetail (id): the user's document that
    /// holds a pack whose procfileId or stageId is id. joinProjects records are the projects a company took part in
    /// ({"companyName", "packNo", "packName", "projectType", "bidTime", "totalAmount", "finalTotalAmount",
    /// "isWinBidding"}); getSupplierInfoByCondition (companyName, startTime, endTime): the company's, bidTime within
    /// startTime..endTime (when given), latest first.
    /// </summary>
    public static class BiddingDocumentListHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => BulletinHandlers.AsUser(store, request, user => BulletinHandlers.Page(request,
                Documents(store, user).Where(d => DataStore.Text(d, "tenderNoNumber") == request.Param("tenderNoNumber"))
                .SelectMany(d => (d["packList"] as JArray ?? new JArray()).OfType<JObject>().Select(p =>
                {
                    JObject row = (JObject)d.DeepClone();
                    row.Remove("packList");
                    row.Merge(p);
                    return row;
                })))), "getSupplierBiddingDocumentPackList");

            server.Register(request => BulletinHandlers.AsUser(store, request, user =>
            {
                string id = request.Param("id");
                JObject document = Documents(store, user).FirstOrDefault(d => (d["packList"] as JArray ?? new JArray()).OfType<JObject>()
                    .Any(p => DataStore.Text(p, "procfileId") == id || DataStore.Text(p, "stageId") == id));
                return document == null ? Reply.Fail("1", "招标文件不存在") : Reply.Ok(document);
            }), "getSupplierBiddingDocumentDetail");

            server.Register(request => BulletinHandlers.AsUser(store, request, user => Reply.Ok(new JArray(store.Load("joinProjects").OfType<JObject>()
                .Where(o => DataStore.Text(o, "companyName") == request.Param("companyName")
                    && BulletinHandlers.InTime(DataStore.Text(o, "bidTime"), request.Param("startTime"), request.Param("endTime")))
                .OrderByDescending(o => DataStore.Text(o, "bidTime") ?? "", StringComparer.Ordinal)))), "getSupplierInfoByCondition");
        }

        private static System.Collections.Generic.IEnumerable<JObject> Documents(DataStore store, string user)
        {
            return store.Load("biddingDocuments").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user);
        }
    }
}
