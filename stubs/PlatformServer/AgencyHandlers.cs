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
    public static partial class AgencyHandlers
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
            RegisterProjectPage(server);
            RegisterClarifications(server);
            RegisterChangeBulletins(server);
            RegisterAttachments(server);
            RegisterProjectRegistration(server);
            RegisterTenderBulletins(server);
            RegisterTenderBulletinSteps(server);
            RegisterBiddingFiles(server);
            RegisterTenderInvitations(server);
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
        /// The home page and the project page: getCertainMonthOpeningList counts, day by day, the tenderProjects of the
        /// token's org whose openBidStartTime lies in the month currentDate ("yyyy-M"); bid-todo-list and bid-done-list
        /// answer data {records, total} of the ruTasks and hiRuTasks records of the token's user ({userName, tenderId,
        /// tenderNo, tenderName, processName, createDate, ...}) holding the given tenderNo, tenderName and processName;
        /// queryBaseTenderProjectInfo answers the tenderProjects record of tenderId (of the token's org); listPackage the
        /// packages records of tenderId; getProjectDriveTask the projectDrives record of packId (the platform's
        /// drive: mainBidtProjectDriverDriveProjectPackVoList, qualificationMethod, projectDriveListMap, ...).
        /// </summary>
        private static void RegisterProjectPage(Server server)
        {
            DataStore store = server.Store;

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                DateTime month;
                if (!DateTime.TryParseExact(request.Param("currentDate"), new[] { "yyyy-M", "yyyy-MM" }, null, System.Globalization.DateTimeStyles.None, out month))
                    return Reply.Fail("1", "日期格式错误");
                return Reply.Ok(new JArray(OrgProjects(store, user)
                    .Select(o => { DateTime open; return DateTime.TryParse(DataStore.Text(o, "openBidStartTime"), out open) ? (DateTime?)open.Date : null; })
                    .Where(d => d.HasValue && d.Value.Year == month.Year && d.Value.Month == month.Month)
                    .GroupBy(d => d.Value).OrderBy(g => g.Key)
                    .Select(g => new JObject { ["currentDate"] = g.Key.ToString("yyyy-MM-dd"), ["openingTenderNumber"] = g.Count().ToString() })));
            }, "getCertainMonthOpeningList");

            foreach (string name in new[] { "bid-todo-list", "bid-done-list" })
            {
                string collection = name == "bid-todo-list" ? "ruTasks" : "hiRuTasks";
                server.Register(request =>
                {
                    JObject user = UserOfToken(store, request.Token);
                    if (user == null)
                        return Reply.Fail("1000", "登录已失效");
                    string userName = DataStore.Text(user, "userName");
                    return Page(store.Load(collection).OfType<JObject>().Where(o => DataStore.Text(o, "userName") == userName
                        && new[] { "tenderNo", "tenderName", "processName" }.All(f => (DataStore.Text(o, f) ?? "").Contains(request.Param(f)))), request);
                }, name);
            }

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject project = OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("tenderId"));
                return project == null ? Reply.Fail("1", "项目不存在") : Reply.Ok(project);
            }, "queryBaseTenderProjectInfo");

            server.Register(request => UserOfToken(store, request.Token) == null
                ? Reply.Fail("1000", "登录已失效")
                : Reply.Ok(new JArray(store.Load("packages").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId")))), "listPackage");

            server.Register(request =>
            {
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject drive = store.Find("projectDrives", "packId", request.Param("packId"));
                if (drive == null)
                    return Reply.Fail("1", "标段无驱动信息");
                JObject data = (JObject)drive.DeepClone();
                data.Remove("packId");
                return Reply.Ok(data);
            }, "getProjectDriveTask");
        }

        /// <summary>
        /// Clarifications of a tender (tenderId of the token's org): listClarificationQuestionPages answers the bidders'
        /// clarificationQuestions records, listClarificationPages the clarifications, listBidClarificationPages the
        /// bidClarifications, page by page; getClarificationVesionNumber the next version (clarifications so far + 1);
        /// getClarificationPackInfo the packages of the tender not in packIdList; saveClarificationInfo keeps the
        /// clarification (a new one gets its clarificationId; useStatus "00", a draft) with its packs (packInfoDtoList) and
        /// answers clarificationId and openUrl (empty); getEditClarificationInfo answers it with its packs as
        /// packInfoVoList; submitClarificationInfo sends it (useStatus and auditStatus "01", clarificationSendTime); removeClarificationInfo
        /// deletes a draft; saveAnwserClarificationInfo marks the questions of questionIdList answered ("01") and
        /// counts the reply.
        /// </summary>
        private static void RegisterClarifications(Server server)
        {
            DataStore store = server.Store;
            Func<Request, JObject> projectOf = request =>
            {
                JObject user = UserOfToken(store, request.Token);
                return user == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == (request.Param("tenderId") != "" ? request.Param("tenderId") : request.Param("TenderId")));
            };
            foreach (var list in new[] { new[] { "listClarificationQuestionPages", "clarificationQuestions" }, new[] { "listClarificationPages", "clarifications" }, new[] { "listBidClarificationPages", "bidClarifications" } })
            {
                string collection = list[1];
                server.Register(request => projectOf(request) == null
                    ? Reply.Fail("1", "项目不存在")
                    : Page(store.Load(collection).OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId")), request), list[0]);
            }

            server.Register(request => projectOf(request) == null
                ? Reply.Fail("1", "项目不存在")
                : Reply.Ok(new JObject { ["versionNumber"] = (store.Load("clarifications").OfType<JObject>().Count(o => DataStore.Text(o, "tenderId") == request.Param("tenderId")) + 1).ToString() }),
                "getClarificationVesionNumber");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                JArray chosen = request.Param("packIdList") == "" ? new JArray() : JArray.Parse(request.Param("packIdList"));
                return Reply.Ok(new JArray(store.Load("packages").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id") && !chosen.Any(c => (string)c == DataStore.Text(o, "packId")))
                    .Select(o => new JObject { ["packId"] = o["packId"], ["packNo"] = o["packNo"], ["packName"] = o["packName"], ["stageId"] = o["stageId"] })));
            }, "getClarificationPackInfo");

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                string id = request.Param("clarificationId");
                if (id == "")
                    id = Guid.NewGuid().ToString("N");
                else if (store.Find("clarifications", "clarificationId", id) == null)
                    return Reply.Fail("1", "澄清不存在");
                JObject record = new JObject { ["clarificationId"] = id, ["useStatus"] = "00" };
                foreach (string field in new[] { "tenderId", "clarificationTitle", "clarificationType", "isChangeDoc", "isChangeTime", "clarificationEndTime", "submitEndTime", "versionNumber" })
                    record[field] = Value(request, field);
                JArray packs = request.Param("packInfoDtoList") == "" ? new JArray() : JArray.Parse(request.Param("packInfoDtoList"));
                record["packInfoVoList"] = packs;
                record["packNos"] = string.Join(",", packs.Select(k => (string)k["packNo"]));
                store.Update("clarifications", items =>
                {
                    foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "clarificationId") == id).ToList()) items.Remove(old);
                    items.Add(record);
                });
                return Reply.Ok(new JObject { ["clarificationId"] = id, ["openUrl"] = "" });
            }, "saveClarificationInfo");

            server.Register(request =>
            {
                JObject record = UserOfToken(store, request.Token) == null ? null : store.Find("clarifications", "clarificationId", request.Param("clarificationId"));
                return record == null ? Reply.Fail("1", "澄清不存在") : Reply.Ok(record);
            }, "getEditClarificationInfo");

            server.Register(request =>
            {
                JObject record = UserOfToken(store, request.Token) == null ? null : store.Find("clarifications", "clarificationId", request.Param("clarificationId"));
                if (record == null)
                    return Reply.Fail("1", "澄清不存在");
                store.Update("clarifications", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "clarificationId") == request.Param("clarificationId")))
                    {
                        item["useStatus"] = "01";
                        item["auditStatus"] = "01";
                        item["clarificationSendTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                });
                return Reply.Ok(null);
            }, "submitClarificationInfo");

            server.Register(request =>
            {
                JObject record = UserOfToken(store, request.Token) == null ? null : store.Find("clarifications", "clarificationId", request.Param("clarificationId"));
                if (record == null || DataStore.Text(record, "useStatus") != "00")
                    return Reply.Fail("1", record == null ? "澄清不存在" : "已发出的澄清不能删除");
                store.Update("clarifications", items => items.Remove(items.OfType<JObject>().First(o => DataStore.Text(o, "clarificationId") == request.Param("clarificationId"))));
                return Reply.Ok(null);
            }, "removeClarificationInfo");

            server.Register(request =>
            {
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                JArray questionIds = request.Param("questionIdList") == "" ? new JArray() : JArray.Parse(request.Param("questionIdList"));
                if (questionIds.Count == 0)
                    return Reply.Fail("1", "请选择问题");
                store.Update("clarificationQuestions", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => questionIds.Any(q => (string)q == DataStore.Text(o, "questionId"))))
                    {
                        int replies;
                        int.TryParse(DataStore.Text(item, "replyNumber"), out replies);
                        item["questionStatus"] = "01";
                        item["replyNumber"] = (replies + 1).ToString();
                        item["clarificationId"] = request.Param("clarificationId");
                    }
                });
                return Reply.Ok(null);
            }, "saveAnwserClarificationInfo");
        }

        /// <summary>
        /// Change bulletins of a tender: getChangeBulletinPackInfoByTenderId answers the packages of the tender;
        /// addChangeBulletin keeps the change bulletin (a new one gets its changeBulletinId; no auditStatus, a draft) with its packs
        /// (packInfo) and answers changeBulletinId; getChangeBulletinInfo answers it (packs as packInfo); changeBulletinList
        /// the tender's change bulletins page by page (packNo of its packs); submitChangeBulletin publishes one whose
        /// content (an upLoadFile of fileType changeBulletinContent for it) was uploaded (auditStatus "01",
        /// bulletinPublishTime); deleteChangeBulletin deletes a draft.
        /// </summary>
        private static void RegisterChangeBulletins(Server server)
        {
            DataStore store = server.Store;
            server.Register(request => UserOfToken(store, request.Token) == null
                ? Reply.Fail("1000", "登录已失效")
                : Reply.Ok(new JArray(store.Load("packages").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId"))
                    .Select(o => new JObject { ["packId"] = o["packId"], ["packNo"] = o["packNo"], ["packName"] = o["packName"], ["stageId"] = o["stageId"] }))),
                "getChangeBulletinPackInfoByTenderId");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null || !OrgProjects(store, user).Any(o => DataStore.Text(o, "id") == request.Param("tenderId")))
                    return Reply.Fail("1", "项目不存在");
                string id = request.Param("changeBulletinId");
                if (id == "")
                    id = Guid.NewGuid().ToString("N");
                JObject record = new JObject { ["changeBulletinId"] = id };
                foreach (string field in new[] { "tenderId", "tenderNo", "tenderName", "title", "content", "remarks", "isChangeTime", "tenderMethod", "qualificationMethod" })
                    record[field] = Value(request, field);
                JArray packs = request.Param("packInfo") == "" ? new JArray() : JArray.Parse(request.Param("packInfo"));
                record["packInfo"] = packs;
                record["packNo"] = string.Join(",", packs.Select(k => (string)k["packNo"]));
                store.Update("changeBulletins", items =>
                {
                    foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "changeBulletinId") == id).ToList()) items.Remove(old);
                    items.Add(record);
                });
                return Reply.Ok(new JObject { ["changeBulletinId"] = id });
            }, "addChangeBulletin");

            server.Register(request =>
            {
                JObject record = UserOfToken(store, request.Token) == null ? null : store.Find("changeBulletins", "changeBulletinId", request.Param("changeBulletinId"));
                return record == null ? Reply.Fail("1", "变更公告不存在") : Reply.Ok(record);
            }, "getChangeBulletinInfo");

            server.Register(request => UserOfToken(store, request.Token) == null
                ? Reply.Fail("1000", "登录已失效")
                : Page(store.Load("changeBulletins").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId")), request),
                "changeBulletinList");

            server.Register(request =>
            {
                string id = request.Param("changeBulletinId");
                JObject record = UserOfToken(store, request.Token) == null ? null : store.Find("changeBulletins", "changeBulletinId", id);
                if (record == null)
                    return Reply.Fail("1", "变更公告不存在");
                if (!store.Load("files").OfType<JObject>().Any(o => DataStore.Text(o, "bizId") == id && DataStore.Text(o, "fileType") == "changeBulletinContent"))
                    return Reply.Fail("1", "变更公告文件未上传");
                store.Update("changeBulletins", items =>
                {
                    foreach (JObject item in items.OfType<JObject>().Where(o => DataStore.Text(o, "changeBulletinId") == id))
                    {
                        item["auditStatus"] = "01";
                        item["bulletinPublishTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                });
                return Reply.Ok(null);
            }, "submitChangeBulletin");

            server.Register(request =>
            {
                string id = request.Param("changeBulletinId");
                JObject record = UserOfToken(store, request.Token) == null ? null : store.Find("changeBulletins", "changeBulletinId", id);
                if (record == null || DataStore.Text(record, "auditStatus") != null)
                    return Reply.Fail("1", record == null ? "变更公告不存在" : "已提交的变更公告不能删除");
                store.Update("changeBulletins", items => items.Remove(items.OfType<JObject>().First(o => DataStore.Text(o, "changeBulletinId") == id)));
                return Reply.Ok(null);
            }, "deleteChangeBulletin");
        }

        /// <summary>
        /// Attachments: upLoadFile takes a multipart form (the file and its fields fileType, bizId, accessToken), keeps the
        /// file as files/&lt;fileId&gt; with a files record {fileId, fileType, bizId, title, extend, fileSize} and answers
        /// fileId; getFileDetail answers the files records of fileType and bizId (download?fileId= gives the file).
        /// </summary>
        private static void RegisterAttachments(Server server)
        {
            DataStore store = server.Store;
            server.Register(request =>
            {
                string contentType = request.Headers["Content-Type"] ?? "";
                int at = contentType.IndexOf("boundary=", StringComparison.Ordinal);
                if (at < 0)
                    return Reply.Fail("1", "不是表单上传");
                var fields = new System.Collections.Generic.Dictionary<string, string>();
                string fileName = null;
                byte[] content = null;
                byte[] body = request.Body;
                byte[] boundary = System.Text.Encoding.UTF8.GetBytes("--" + contentType.Substring(at + "boundary=".Length).Trim());
                int start = IndexOf(body, boundary, 0);
                while (start >= 0)
                {
                    int headerStart = start + boundary.Length + 2;
                    int headerEnd = IndexOf(body, new byte[] { 13, 10, 13, 10 }, headerStart);
                    int next = IndexOf(body, boundary, headerStart);
                    if (headerEnd < 0 || next < 0)
                        break;
                    string header = System.Text.Encoding.UTF8.GetString(body, headerStart, headerEnd - headerStart);
                    int dataStart = headerEnd + 4, dataEnd = next - 2;
                    var name = System.Text.RegularExpressions.Regex.Match(header, "name=\"([^\"]*)\"");
                    var file = System.Text.RegularExpressions.Regex.Match(header, "filename=\"([^\"]*)\"");
                    if (file.Success)
                    {
                        fileName = file.Groups[1].Value;
                        content = body.Skip(dataStart).Take(dataEnd - dataStart).ToArray();
                    }
                    else if (name.Success)
                        fields[name.Groups[1].Value] = System.Text.Encoding.UTF8.GetString(body, dataStart, dataEnd - dataStart).TrimEnd('\r', '\n');
                    start = next;
                }
                string token;
                fields.TryGetValue("accessToken", out token);
                if (UserOfToken(store, token ?? request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                if (content == null)
                    return Reply.Fail("1", "没有上传的文件");
                string fileId = Guid.NewGuid().ToString("N");
                System.IO.Directory.CreateDirectory(store.FilesFolder);
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(store.FilesFolder, fileId), content);
                string fileType, bizId;
                fields.TryGetValue("fileType", out fileType);
                fields.TryGetValue("bizId", out bizId);
                store.Add("files", new JObject
                {
                    ["fileId"] = fileId, ["fileType"] = fileType, ["bizId"] = bizId, ["title"] = System.IO.Path.GetFileNameWithoutExtension(fileName),
                    ["extend"] = System.IO.Path.GetExtension(fileName).TrimStart('.'), ["fileSize"] = content.Length.ToString(),
                    ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Ok(new JObject { ["fileId"] = fileId });
            }, "upLoadFile");
            // getFileDetail: ProcurementHandlers answers it from these files records and the procurement files.
        }

        /// <summary>
        /// A parameter as text, a JSON null as empty.
        /// </summary>
        private static string Value(Request request, string field)
        {
            string value = request.Param(field);
            return value == "null" ? "" : value;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The tenderProjects records of the user's org.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<JObject> OrgProjects(DataStore store, JObject user)
        {
            string orgId = user["org"] is JObject org ? DataStore.Text(org, "id") : null;
            return store.Load("tenderProjects").OfType<JObject>().Where(o => DataStore.Text(o, "orgId") == orgId);
        }

        /// <summary>
        /// data {records, total} of page pageNo of pageSize (by default the first 10).
        /// </summary>
        internal static Reply Page(System.Collections.Generic.IEnumerable<JObject> found, Request request)
        {
            var list = found.ToList();
            int pageNo, pageSize;
            if (!int.TryParse(request.Param("pageNo"), out pageNo) || pageNo < 1) pageNo = 1;
            if (!int.TryParse(request.Param("pageSize"), out pageSize) || pageSize < 1) pageSize = 10;
            return Reply.Ok(new JObject
            {
                ["records"] = new JArray(list.Skip((pageNo - 1) * pageSize).Take(pageSize)),
                ["total"] = list.Count.ToString()
            });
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
