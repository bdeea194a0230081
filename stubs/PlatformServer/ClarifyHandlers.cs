// Stand-in for the bidding platform's web server: the project service's objections, clarifications,
// bid-file clarification requests and tender-to-negotiation responses of a supplier.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// objections records are the supplier's questions and objections, as the platform sends them
    /// (id, code, tenderNoNumber, packCodes, stageId, objectionTitle, objectionContent, objectionType,
    /// creationTime, readStatus, recoveryStatus 00 / 01 answered, recoveryTitle, recoveryContent,
    /// recoveryReceiptStatus ...) with the userName that raised them. clarifies records are the
    /// tenderer's clarifications of a project (id, code, tenderNoNumber, packCodes, clarifyTitle,
    /// clarifyContent, creationTime ...): readStatus and receiptStatus are the user's, from
    /// clarifyReads and clarifyReceipts. bidClarifies are the requests to clarify a bid (the user's),
    /// tenderTurnNegos the tender-to-negotiation notices (the user's).
    /// getObjectionList / getClarifyList / getClarifyReqList / getTenderTurnNegoInfoList: those of the
    /// project tenderNoNumber, and of packCode when it is given. creatObjection: a new objection
    /// (data.tenderObjection). setClarifyReadStatus (id), setClarifyQuestionReadStatus (code: the
    /// answer of an objection read), sentClarifyReceipt (id, receiptFileID, receiptType: a
    /// clarification or an objection's answer acknowledged), sentBidClarifyFile (id, receiptFileID:
    /// the request answered), responseTenderTurnNego (packCode, stageId, responseStatus).
    /// </summary>
    public static class ClarifyHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["tenderObjectionList"] = new JArray(Of(store, "objections", request).Where(o => DataStore.Text(o, "userName") == user))
            })), "getObjectionList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject objection = new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"), ["code"] = "YY" + DateTime.Now.ToString("yyyyMMddHHmmss"), ["userName"] = user,
                    ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["packCodes"] = request.Param("packCode"), ["stageId"] = request.Param("stageId"),
                    ["objectionTitle"] = request.Param("objectionTitle"), ["objectionContent"] = request.Param("objectionContent"),
                    ["objectionType"] = request.Param("objectionType"), ["questionType"] = request.Param("questionType"),
                    ["objectionAttachmentName"] = request.Param("objectionAttachName"), ["creationTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["readStatus"] = "00", ["recoveryStatus"] = "00", ["recoveryReceiptStatus"] = "00"
                };
                store.Add("objections", objection);
                return Reply.Ok(new JObject { ["tenderObjection"] = objection });
            }), "creatObjection");

            server.Register(request => AsUser(store, request, user =>
            {
                JArray reads = store.Load("clarifyReads");
                JArray receipts = store.Load("clarifyReceipts");
                JArray list = new JArray();
                foreach (JObject clarify in Of(store, "clarifies", request))
                {
                    JObject item = (JObject)clarify.DeepClone();
                    string id = DataStore.Text(clarify, "id");
                    item["readStatus"] = reads.OfType<JObject>().Any(r => DataStore.Text(r, "id") == id && DataStore.Text(r, "userName") == user) ? "01" : "00";
                    item["receiptStatus"] = receipts.OfType<JObject>().Any(r => DataStore.Text(r, "id") == id && DataStore.Text(r, "userName") == user) ? "01" : "00";
                    list.Add(item);
                }
                return Reply.Ok(new JObject { ["tenderClarifyList"] = list });
            }), "getClarifyList");

            server.Register(request => AsUser(store, request, user =>
            {
                store.Add("clarifyReads", new JObject { ["id"] = request.Param("id"), ["userName"] = user });
                return Reply.Ok(null);
            }), "setClarifyReadStatus");

            server.Register(request => AsUser(store, request, user =>
            {
                bool found = Change(store, "objections", "code", request.Param("code"), user, o => o["readStatus"] = "01");
                return found ? Reply.Ok(null) : Reply.Fail("1", "问题不存在");
            }), "setClarifyQuestionReadStatus");

            server.Register(request => AsUser(store, request, user =>
            {
                string id = request.Param("id");
                bool answer = Change(store, "objections", "id", id, user, o =>
                {
                    o["recoveryReceiptStatus"] = "01";
                    o["recoveryReceiptFileId"] = request.Param("receiptFileID");
                });
                if (!answer)
                {
                    if (store.Find("clarifies", "id", id) == null) return Reply.Fail("1", "澄清不存在");
                    store.Add("clarifyReceipts", new JObject
                    {
                        ["id"] = id, ["userName"] = user, ["receiptFileID"] = request.Param("receiptFileID"), ["receiptType"] = request.Param("receiptType")
                    });
                }
                return Reply.Ok(null);
            }), "sentClarifyReceipt");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["tenderBidClarifyInfoList"] = new JArray(Of(store, "bidClarifies", request).Where(o => DataStore.Text(o, "userName") == user))
            })), "getClarifyReqList");

            server.Register(request => AsUser(store, request, user =>
                Change(store, "bidClarifies", "id", request.Param("id"), user, o =>
                {
                    o["recoveryStatus"] = "01";
                    o["recoveryAttachmentId"] = request.Param("receiptFileID");
                }) ? Reply.Ok(null) : Reply.Fail("1", "澄清要求不存在")), "sentBidClarifyFile");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["tenderTurnNegoInfoList"] = new JArray(Of(store, "tenderTurnNegos", request).Where(o => DataStore.Text(o, "userName") == user))
            })), "getTenderTurnNegoInfoList");

            server.Register(request => AsUser(store, request, user =>
            {
                bool found = false;
                store.Update("tenderTurnNegos", items =>
                {
                    foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user
                        && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && DataStore.Text(o, "stageId") == request.Param("stageId")))
                    {
                        o["responseStatus"] = request.Param("responseStatus");
                        found = true;
                    }
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "转谈判信息不存在");
            }), "responseTenderTurnNego");
        }

        /// <summary>
        /// The records of the project tenderNoNumber, and of packCode (in their packCodes) when given.
        /// </summary>
        private static JObject[] Of(DataStore store, string collection, Request request)
        {
            string tenderNoNumber = request.Param("tenderNoNumber");
            string packCode = request.Param("packCode");
            return store.Load(collection).OfType<JObject>().Where(o => DataStore.Text(o, "tenderNoNumber") == tenderNoNumber
                && (packCode == "" || (DataStore.Text(o, "packCodes") ?? "").Split(',').Contains(packCode))).ToArray();
        }

        private static bool Change(DataStore store, string collection, string field, string value, string user, Action<JObject> change)
        {
            bool found = false;
            store.Update(collection, items =>
            {
                JObject record = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, field) == value && DataStore.Text(o, "userName") == user);
                if (record == null) return;
                change(record);
                found = true;
            });
            return found;
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
