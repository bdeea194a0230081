// Stand-in for the bidding platform's web server: a bidder's questions of a project, the receipts of the tenderer's
// clarifications and the answers to the tenderer's requests to clarify a bid (085's project page 澄清疑问).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// supplierQuestions records are a bidder's questions of a project (id, userName, tenderNoNumber, stageIds, title,
    /// linker, linkerTel, email, questionList, createTime, replyStatus 00 / 01 answered, questionAttachmentFileList,
    /// replyInfoList [{replyTime, replyAttachmentFileList}]); listClarificationQuestionOfSupplierPages answers the user's of
    /// tenderNoNumber (of a stage of stageIds when both name one) page by page. applyClarificationQuestion, applyClarificationReceipt and applyBidClarificationSupplierRecord
    /// answer a new fileRelationId for the package to upload. confirmClarificationQuestionComplete: a new question with the
    /// files of the package uploaded under attachmentRelationId (refused without it or without questions).
    /// clarifyAddendumReceipts records are the receipts of clarifyAddenda (id, userName, receiptType, receiptTime,
    /// recepitAttachmentFileList): confirmClarificationReceiptComplete adds the user's with the package of fileRelationId;
    /// saveClarificationCheckInfo keeps the user's view of one (clarifyAddendumReads). bidClarifyLetters records are the
    /// tenderer's requests to clarify a bid, each to one user (id, userName, tenderNoNumber, stageId, title, createTime,
    /// replyEndTime, replyStatus 00 / 01 answered, clarifyLetterAttachmentFileList, replyAttachmentFileList, managerName,
    /// clarificationType); listBidClarificationOfBidManagerPages answers the user's of tenderNoNumber page by page;
    /// confirmBidClarificationSupplierRecordComplete answers one (replyStatus 01, the package's files as
    /// replyAttachmentFileList); saveBidClarificationCheckInfo keeps the user's view (bidClarifyLetterReads).
    /// </summary>
    public static class ProjectClarifyHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => AgencyHandlers.Page(store.Load("supplierQuestions").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && (request.Param("stageIds") == ""
                    || string.IsNullOrEmpty(DataStore.Text(o, "stageIds")) || DataStore.Text(o, "stageIds").Split(',').Intersect(request.Param("stageIds").Split(',')).Any())), request)),
                "listClarificationQuestionOfSupplierPages");

            server.Register(request => AsUser(store, request, user => Reply.Ok(Guid.NewGuid().ToString("N"))),
                "applyClarificationQuestion", "applyClarificationReceipt", "applyBidClarificationSupplierRecord");

            server.Register(request => AsUser(store, request, user =>
            {
                JArray questions = request.Param("questionList") == "" ? new JArray() : JArray.Parse(request.Param("questionList"));
                JArray files = ProjectModules2Handlers.FilesOfPackage(server, request.Param("attachmentRelationId"));
                if (questions.Count == 0 || files == null)
                    return Reply.Fail("1", questions.Count == 0 ? "问题不能为空" : "问题文件未上传");
                store.Add("supplierQuestions", new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"), ["userName"] = user, ["tenderNoNumber"] = request.Param("tenderNoNumber"),
                    ["stageIds"] = request.Param("stageIds"), ["title"] = request.Param("title"), ["linker"] = request.Param("linker"),
                    ["linkerTel"] = request.Param("linkerTel"), ["email"] = request.Param("email"), ["questionList"] = questions,
                    ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["replyStatus"] = "00", ["questionAttachmentFileList"] = files
                });
                return Reply.Ok(null);
            }), "confirmClarificationQuestionComplete");

            server.Register(request => AsUser(store, request, user =>
            {
                JArray files = ProjectModules2Handlers.FilesOfPackage(server, request.Param("fileRelationId"));
                if (store.Find("clarifyAddenda", "id", request.Param("id")) == null || files == null)
                    return Reply.Fail("1", files == null ? "回执文件未上传" : "澄清不存在");
                store.Add("clarifyAddendumReceipts", new JObject
                {
                    ["id"] = request.Param("id"), ["userName"] = user, ["receiptType"] = request.Param("receiptType"),
                    ["receiptTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["recepitAttachmentFileList"] = files
                });
                return Reply.Ok(null);
            }), "confirmClarificationReceiptComplete");

            server.Register(request => AsUser(store, request, user =>
            {
                store.Add("clarifyAddendumReads", new JObject { ["id"] = request.Param("clarificationId"), ["userName"] = user });
                return Reply.Ok(null);
            }), "saveClarificationCheckInfo");

            server.Register(request => AsUser(store, request, user => AgencyHandlers.Page(store.Load("bidClarifyLetters").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")), request)),
                "listBidClarificationOfBidManagerPages");

            server.Register(request => AsUser(store, request, user =>
            {
                store.Add("bidClarifyLetterReads", new JObject { ["id"] = request.Param("bidClarificationId"), ["userName"] = user });
                return Reply.Ok(null);
            }), "saveBidClarificationCheckInfo");

            server.Register(request => AsUser(store, request, user =>
            {
                string id = request.Param("bidClarificationId");
                JArray files = ProjectModules2Handlers.FilesOfPackage(server, request.Param("attachmentRelationId"));
                if (files == null)
                    return Reply.Fail("1", "澄清文件未上传");
                bool found = false;
                store.Update("bidClarifyLetters", items =>
                {
                    foreach (JObject letter in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == id && DataStore.Text(o, "userName") == user))
                    {
                        found = true;
                        letter["replyStatus"] = "01";
                        letter["replyAttachmentFileList"] = files;
                    }
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "澄清要求不存在");
            }), "confirmBidClarificationSupplierRecordComplete");
        }

        /// <summary>
        /// A clarifyAddenda record as the user sees it: read once viewed, with the user's receipt when sent.
        /// </summary>
        internal static JObject ClarifyAddendumOfUser(DataStore store, JObject clarify, string user)
        {
            JObject item = (JObject)clarify.DeepClone();
            string id = DataStore.Text(clarify, "id");
            JObject receipt = store.Load("clarifyAddendumReceipts").OfType<JObject>().LastOrDefault(r => DataStore.Text(r, "id") == id && DataStore.Text(r, "userName") == user);
            if (store.Load("clarifyAddendumReads").OfType<JObject>().Any(r => DataStore.Text(r, "id") == id && DataStore.Text(r, "userName") == user))
                item["readStatus"] = "01";
            if (receipt != null)
            {
                item["receiptStatus"] = "01";
                item["receiptTime"] = receipt["receiptTime"];
                item["recepitAttachmentFileList"] = receipt["recepitAttachmentFileList"];
            }
            return item;
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
