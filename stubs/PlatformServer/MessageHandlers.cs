// Stand-in for the bidding platform's web server: the message centre's requests (252's MessageCenterService).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// messages records are one account's messages: {"messageCode", "userName", "messageType" (01
    /// notice, 02 Q&amp;A, 03 change, 04 invitation, 05 system), "readStatus" (01 unread, 02 read),
    /// "sendTime" (yyyy-MM-dd HH:mm:ss), "messageTitle", "content"}. The account is the users record
    /// whose userName and password the request sends; any other answers "1000".
    /// getLatestMsgList: data {messageList, totalCount, unReadTotalCount}: the account's messages of
    /// messageType ("00" all) and readStatus ("00" all), newest first, page (1-based) of pageSize;
    /// totalCount counts them all, unReadTotalCount the unread ones of that type.
    /// getMsgInfo: data is the message msgCode. getMsgTip: data.messageTitle, the titles (comma list)
    /// of the unread messages sent after lastRequestDate. setMsgReadStatus marks the messages of the
    /// comma list messagesCodes read; deleteMessage removes them.
    /// The recent messages of the home page (047) are mail toasts, by the request's access token:
    /// mailToasts records {"id", "userName", "title", "mailContent", "createTime", "mailType",
    /// "mailSourceType", "mailSourceName", "viewState" (01 read, else unread)}.
    /// getMailToastList: data {records, current, size, total, pages}, the account's toasts (of viewState
    /// when given), newest first, page pageNo of pageSize. getMailToastInfoById: data.mailToastInfo,
    /// the toast id, which is then read (viewState 01).
    /// </summary>
    public static class MessageHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                string type = request.Param("messageType");
                string status = request.Param("readStatus");
                int page, size;
                if (!int.TryParse(request.Param("page"), out page) || page < 1) page = 1;
                if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
                JObject[] ofType = Mine(store, user).Where(o => type == "" || type == "00" || DataStore.Text(o, "messageType") == type).ToArray();
                JObject[] shown = ofType.Where(o => status == "" || status == "00" || DataStore.Text(o, "readStatus") == status)
                    .OrderByDescending(o => DataStore.Text(o, "sendTime")).ToArray();
                return Reply.Ok(new JObject
                {
                    ["messageList"] = new JArray(shown.Skip((page - 1) * size).Take(size)),
                    ["totalCount"] = shown.Length.ToString(),
                    ["unReadTotalCount"] = ofType.Count(o => DataStore.Text(o, "readStatus") == "01").ToString()
                });
            }), "getLatestMsgList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject message = Mine(store, user).FirstOrDefault(o => DataStore.Text(o, "messageCode") == request.Param("msgCode"));
                return message == null ? Reply.Fail("1", "消息不存在") : Reply.Ok(message);
            }), "getMsgInfo");

            server.Register(request => AsUser(store, request, user =>
            {
                string since = request.Param("lastRequestDate");
                IEnumerable<string> titles = Mine(store, user)
                    .Where(o => DataStore.Text(o, "readStatus") == "01" && string.CompareOrdinal(DataStore.Text(o, "sendTime") ?? "", since) > 0)
                    .Select(o => DataStore.Text(o, "messageTitle"));
                return Reply.Ok(new JObject { ["messageTitle"] = string.Join(",", titles) });
            }), "getMsgTip");

            server.Register(request => AsUser(store, request, user =>
            {
                string[] codes = request.Param("messagesCodes").Split(',');
                store.Update("messages", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && codes.Contains(DataStore.Text(o, "messageCode"))))
                        item["readStatus"] = "02";
                });
                return Reply.Ok(null);
            }), "setMsgReadStatus");

            server.Register(request => AsUser(store, request, user =>
            {
                string[] codes = request.Param("messagesCodes").Split(',');
                store.Update("messages", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user && codes.Contains(DataStore.Text(o, "messageCode"))).ToList())
                        item.Remove();
                });
                return Reply.Ok(null);
            }), "deleteMessage");

            server.Register(request => ByToken(store, request, user =>
            {
                string viewState = request.Param("viewState");
                int page, size;
                if (!int.TryParse(request.Param("pageNo"), out page) || page < 1) page = 1;
                if (!int.TryParse(request.Param("pageSize"), out size) || size < 1) size = 10;
                JObject[] mine = store.Load("mailToasts").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "userName") == user && (viewState == "" || DataStore.Text(o, "viewState") == viewState))
                    .OrderByDescending(o => DataStore.Text(o, "createTime")).ToArray();
                return Reply.Ok(new JObject
                {
                    ["records"] = new JArray(mine.Skip((page - 1) * size).Take(size)),
                    ["current"] = page.ToString(),
                    ["size"] = size.ToString(),
                    ["total"] = mine.Length.ToString(),
                    ["pages"] = ((mine.Length + size - 1) / size).ToString()
                });
            }), "getMailToastList");

            server.Register(request => ByToken(store, request, user =>
            {
                JObject toast = null;
                store.Update("mailToasts", items =>
                {
                    toast = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("id") && DataStore.Text(o, "userName") == user);
                    if (toast != null) toast["viewState"] = "01";
                });
                return toast == null ? Reply.Fail("1", "消息不存在") : Reply.Ok(new JObject { ["mailToastInfo"] = toast });
            }), "getMailToastInfoById");
        }

        /// <summary>
        /// Runs the answer for the account of the request's access token.
        /// </summary>
        private static Reply ByToken(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }

        private static IEnumerable<JObject> Mine(DataStore store, string user)
        {
            return store.Load("messages").OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user);
        }

        /// <summary>
        /// Runs the answer for the account the request's userName and password name.
        /// </summary>
        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject user = store.Find("users", "userName", request.Param("userName"));
            if (user == null || DataStore.Text(user, "password") != request.Param("password"))
                return Reply.Fail("1000", "登录已失效");
            return answer(DataStore.Text(user, "userName"));
        }
    }
}
