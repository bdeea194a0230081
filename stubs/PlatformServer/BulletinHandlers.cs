// Stand-in for the bidding platform's web server: the bulletin service (bulletins and invitations).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// The bulletins collection holds one record per bulletin as the platform sends it: bulletinId,
    /// title (and bulletinName), bulletinType (01 tender bulletin, 03 invitation, 11 change bulletin,
    /// ...), tenderNo, tenderNoNumber, tenderName, realTime (published), projectBuyersName, content,
    /// the times (signUpStartTime, signUpEndTime, tenderDocumentReceiveEndTime, submitEndTime,
    /// openBidStartTime ...), attachmentList ({id, name, ext, fileSize, downloadUrl}: a file of the
    /// files collection), isPack ("1": 205's registration form lists the packs), packInfoList (the packs;
    /// 205 opens the form for the bulletinId of a project's pack) and changeInfoList. Requests carry the access
    /// token of a log-in; an unknown token answers "1000". Lists are newest first.
    /// getIndexSupplierBulletinList: data {records, current, pages, size, total}: the bulletins of
    /// bulletinType (empty: all) whose title, tenderName or tenderNo holds keyword and whose realTime
    /// lies within startTime..endTime (when given), page pageNo of pageSize.
    /// getBulletinListByTenderNoNumber: the same page of the bulletins of tenderNoNumber.
    /// getSupplierBulletinInfoByBulletinId: data is the bulletin bulletinId (getBulletinInfo, 212's service:
    /// data.bulletinInfo);
    /// getSupplierChangeBulletinInfoById: the bulletin changeBulletinId.
    /// </summary>
    public static class BulletinHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                string type = request.Param("bulletinType");
                string keyword = request.Param("keyword");
                return Page(request, Bulletins(store).Where(o =>
                    (type == "" || DataStore.Text(o, "bulletinType") == type)
                    && (keyword == "" || new[] { "title", "tenderName", "tenderNo" }.Any(f => (DataStore.Text(o, f) ?? "").Contains(keyword)))
                    && InTime(DataStore.Text(o, "realTime"), request.Param("startTime"), request.Param("endTime"))));
            }), "getIndexSupplierBulletinList");

            server.Register(request => AsUser(store, request, user =>
                Page(request, Bulletins(store).Where(o => DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")))),
                "getBulletinListByTenderNoNumber");

            server.Register(request => AsUser(store, request, user => One(store, request.Param("bulletinId"))),
                "getSupplierBulletinInfoByBulletinId");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject bulletin = store.Find("bulletins", "bulletinId", request.Param("bulletinId"));
                return bulletin == null ? Reply.Fail("1", "公告不存在") : Reply.Ok(new JObject { ["bulletinInfo"] = bulletin });
            }), "getBulletinInfo");

            server.Register(request => AsUser(store, request, user => One(store, request.Param("changeBulletinId"))),
                "getSupplierChangeBulletinInfoById");
        }

        /// <summary>
        /// The bulletins, newest first.
        /// </summary>
        internal static JObject[] Bulletins(DataStore store)
        {
            return store.Load("bulletins").OfType<JObject>()
                .OrderByDescending(o => DataStore.Text(o, "realTime") ?? "", StringComparer.Ordinal).ToArray();
        }

        internal static bool InTime(string time, string from, string to)
        {
            time = time ?? "";
            return (from == "" || string.CompareOrdinal(time, from) >= 0) && (to == "" || string.CompareOrdinal(time, to) <= 0);
        }

        /// <summary>
        /// data {records, current, pages, size, total}: page pageNo (1-based) of pageSize (10).
        /// </summary>
        internal static Reply Page(Request request, System.Collections.Generic.IEnumerable<JObject> items)
        {
            JObject[] all = items.ToArray();
            int page, size;
            if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
            if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
            return Reply.Ok(new JObject
            {
                ["records"] = new JArray(all.Skip((page - 1) * size).Take(size)),
                ["current"] = page.ToString(),
                ["pages"] = ((all.Length + size - 1) / size).ToString(),
                ["size"] = size.ToString(),
                ["total"] = all.Length.ToString()
            });
        }

        private static Reply One(DataStore store, string bulletinId)
        {
            JObject bulletin = store.Find("bulletins", "bulletinId", bulletinId);
            return bulletin == null ? Reply.Fail("1", "公告不存在") : Reply.Ok(bulletin);
        }

        /// <summary>
        /// Answers for the user of the request's token, or "1000" when no log-in holds it.
        /// </summary>
        internal static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
