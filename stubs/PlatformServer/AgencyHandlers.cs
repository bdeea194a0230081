// Stand-in for the bidding platform's web server: the requests of the agency-side program (180) and its
// project management (068, 117, 046).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Account requests of the agency log-in: an agency account is a users record that also holds the
    /// platform's agency shape, "user" {id, userName}, "org" {id, orgName} and "rolList" [{id, roleCode,
    /// roleName}] (the agency role is roleCode "11", "代理机构"). getCompanyName answers the token's
    /// org name; changeDefaultOrgOrRolRest makes one of the account's own roles (and its own org) the
    /// current one of the token, refusing any other; refreshAccessToken answers "1000" for a token no
    /// log-in holds; changePassword needs the old password; setQrCodeLoginStatus keeps the log-in
    /// status on the qrCodes record of the TId.
    /// </summary>
    public static class AgencyHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject org = user["orgInfo"] as JObject;
                return Reply.Ok(new JObject { ["orgName"] = org == null ? "" : DataStore.Text(org, "orgName") });
            }, "getCompanyName");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject org = user["org"] as JObject;
                JArray roles = user["rolList"] as JArray ?? new JArray();
                string roleId = request.Param("roleId");
                if (org == null || DataStore.Text(org, "id") != request.Param("orgId")
                    || !roles.OfType<JObject>().Any(r => DataStore.Text(r, "id") == roleId))
                    return Reply.Fail("1", "无此单位或角色");
                store.Update("tokens", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "accessToken") == request.Token)) item["roleId"] = roleId;
                });
                return Reply.Ok(null);
            }, "changeDefaultOrgOrRolRest");

            server.Register(request => UserOfToken(store, request.Token) == null
                ? Reply.Fail("1000", "登录已失效")
                : Reply.Ok(null), "refreshAccessToken");

            server.Register(request =>
            {
                string userName = request.Param("userName");
                JObject user = store.Find("users", "userName", userName);
                if (user == null || DataStore.Text(user, "password") != request.Param("password"))
                    return Reply.Fail("1", "原密码错误");
                if (string.IsNullOrEmpty(request.Param("newPassword")))
                    return Reply.Fail("1", "新密码不能为空");
                store.Update("users", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == userName)) item["password"] = request.Param("newPassword");
                });
                return Reply.Envelope("0", "密码修改成功", "", null);
            }, "changePassword");

            server.Register(request =>
            {
                string tid = request.Param("TId");
                if (store.Find("qrCodes", "TId", tid) == null)
                    return Reply.Fail("1", "二维码不存在");
                store.Update("qrCodes", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "TId") == tid))
                    {
                        item["loginStatus"] = request.Param("loginStatus");
                        item["loginTime"] = request.Param("loginTime");
                    }
                });
                return Reply.Ok(null);
            }, "setQrCodeLoginStatus");

            RegisterProjects(server);
        }

        /// <summary>
        /// Project management (068 through 117): getMenu answers the menus records of the token's current role
        /// ({roleId, path, name, children: [{path, name}]}; a record without roleId is every role's);
        /// listTenderProjectPages answers data {records, total} of the tenderProjects records of the token's org
        /// ({id, orgId, tenderNo, tenderName, tenderMethod, qualificationMethod, auditStatus, createTime, ...}):
        /// tenderNo and tenderName hold the given text, tenderMethod, qualificationMethod and auditStatus equal the
        /// given ones, createTime lies within createBeginTime..createEndTime, page pageNo of pageSize.
        /// </summary>
        private static void RegisterProjects(Server server)
        {
            DataStore store = server.Store;

            server.Register(request =>
            {
                JObject token = string.IsNullOrEmpty(request.Token) ? null : store.Find("tokens", "accessToken", request.Token);
                if (token == null)
                    return Reply.Fail("1000", "登录已失效");
                string roleId = DataStore.Text(token, "roleId");
                return Reply.Ok(new JArray(store.Load("menus").OfType<JObject>()
                    .Where(m => m["roleId"] == null || DataStore.Text(m, "roleId") == roleId)));
            }, "getMenu");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                string orgId = user["org"] is JObject org ? DataStore.Text(org, "id") : null;
                int pageNo, pageSize;
                if (!int.TryParse(request.Param("pageNo"), out pageNo) || pageNo < 1) pageNo = 1;
                if (!int.TryParse(request.Param("pageSize"), out pageSize) || pageSize < 1) pageSize = 10;
                string begin = request.Param("createBeginTime"), end = request.Param("createEndTime");
                var found = store.Load("tenderProjects").OfType<JObject>().Where(o =>
                    DataStore.Text(o, "orgId") == orgId
                    && new[] { "tenderNo", "tenderName" }.All(f => (DataStore.Text(o, f) ?? "").Contains(request.Param(f)))
                    && new[] { "tenderMethod", "qualificationMethod", "auditStatus" }.All(f => request.Param(f) == "" || DataStore.Text(o, f) == request.Param(f))
                    && (begin == "" || string.CompareOrdinal(DataStore.Text(o, "createTime") ?? "", begin) >= 0)
                    && (end == "" || string.CompareOrdinal(DataStore.Text(o, "createTime") ?? "", end) <= 0)).ToList();
                return Reply.Ok(new JObject
                {
                    ["records"] = new JArray(found.Skip((pageNo - 1) * pageSize).Take(pageSize)),
                    ["total"] = found.Count.ToString()
                });
            }, "listTenderProjectPages");
        }

        /// <summary>
        /// The users record of the log-in that holds the token, or null.
        /// </summary>
        internal static JObject UserOfToken(DataStore store, string token)
        {
            JObject item = string.IsNullOrEmpty(token) ? null : store.Find("tokens", "accessToken", token);
            return item == null ? null : store.Find("users", "userName", DataStore.Text(item, "userName"));
        }
    }
}
