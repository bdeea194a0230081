// Stand-in for the bidding platform's web server: the template (materials) library that 133's
// MaterialsManagerService asks.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// templates records are the library's templates as the service reads them ({"templateId",
    /// "templateName", "templateType", "professionalCode", "professionalName", "versionNumber",
    /// "auditState" 00 awaiting audit / 01 approved (in use) / 02 abolished / 03 not approved,
    /// "templateSubmitter", "templateDownUrl", "operationInfoList", "historyVersionsList", ...}).
    /// getTemplateLibraryList: data {records, total}: the templates of templateType, professionalCode,
    /// auditState and templateId (each when given) whose name holds templateName, page pageNo of
    /// pageSize. confirmTmplateLibraryResultComplete: an uploaded package (the files record
    /// fileRelationId) becomes the template of templateType that the first template of its
    /// SingleFileBaseInfo.xml names (name, professionalCode, professionalName; without one,
    /// sourceFileName): a new template, or the next version of the one of that name and type (the
    /// old version goes into historyVersionsList); it awaits audit when an approver is named
    /// (processToolInitDto.auditUserNames), else it is approved.
    /// modifyTemplateStateById: templateLibraryId gets auditState (with remark); deleteTemplateLibraryById
    /// removes templateLibraryId. Each change adds to the template's operationInfoList.
    /// getSystemConfigValueByConfigType: data is the value of the systemConfigs record of configType
    /// ("01" for template-audit-config: uploads go through an approver). getToolTemplateLibraryByUserId:
    /// data {user: {records, total}, processDefinitionKey}: the templateApprovers records.
    /// </summary>
    public static class MaterialsHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                int page, size;
                if (!int.TryParse(Param(request, "pageNo"), out page) || page < 1) page = 1;
                if (!int.TryParse(Param(request, "pageSize"), out size) || size < 1) size = 10;
                JObject[] found = store.Load("templates").OfType<JObject>()
                    .Where(o => Matches(o, "templateType", Param(request, "templateType")) && Matches(o, "professionalCode", Param(request, "professionalCode"))
                        && Matches(o, "auditState", Param(request, "auditState")) && Matches(o, "templateId", Param(request, "templateId"))
                        && DataStore.Text(o, "templateName").Contains(Param(request, "templateName"))).ToArray();
                return Reply.Ok(new JObject { ["records"] = new JArray(found.Skip((page - 1) * size).Take(size)), ["total"] = found.Length.ToString() });
            }), "getTemplateLibraryList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject file = store.Find("files", "fileRelationId", Param(request, "fileRelationId"));
                if (file == null) return Reply.Fail("1", "文件不存在");
                JObject info = PackageInfo(store, file);
                string name = DataStore.Text(info, "name") ?? Path.GetFileNameWithoutExtension(Param(request, "sourceFileName"));
                string type = Param(request, "templateType");
                JObject process = ParseObject(Param(request, "processToolInitDto"));
                string state = process != null && !string.IsNullOrEmpty(DataStore.Text(process, "auditUserNames")) ? "00" : "01";
                store.Update("templates", items =>
                {
                    JObject record = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "templateName") == name && DataStore.Text(o, "templateType") == type);
                    string version = "1.0";
                    JArray history = new JArray();
                    JArray operations = new JArray();
                    if (record != null)
                    {
                        decimal old;
                        version = (decimal.TryParse(DataStore.Text(record, "versionNumber"), out old) ? old + 1 : 1).ToString("0.0");
                        history = record["historyVersionsList"] as JArray ?? new JArray();
                        operations = record["operationInfoList"] as JArray ?? new JArray();
                        JObject previous = (JObject)record.DeepClone();
                        previous.Remove("historyVersionsList");
                        history.Add(previous);
                        items.Remove(record);
                    }
                    record = new JObject
                    {
                        ["templateId"] = Guid.NewGuid().ToString("N"),
                        ["templateName"] = name,
                        ["templateType"] = type,
                        ["professionalCode"] = DataStore.Text(info, "professionalCode") ?? "",
                        ["professionalName"] = DataStore.Text(info, "professionalName") ?? "",
                        ["versionNumber"] = version,
                        ["auditState"] = state,
                        ["templateSubmitter"] = user,
                        ["templateDownUrl"] = server.BaseUrl + "download?fileId=" + DataStore.Text(file, "fileId"),
                        ["historyVersionsList"] = history,
                        ["operationInfoList"] = operations
                    };
                    AddOperation(record, user, "上传");
                    items.Add(record);
                });
                return Reply.Ok("");
            }), "confirmTmplateLibraryResultComplete");

            server.Register(request => AsUser(store, request, user => Change(store, Param(request, "templateLibraryId"), (items, record) =>
            {
                record["auditState"] = Param(request, "auditState");
                record["remark"] = Param(request, "remark");
                AddOperation(record, user, "状态改为" + Param(request, "auditState"));
            })), "modifyTemplateStateById");

            server.Register(request => AsUser(store, request, user => Change(store, Param(request, "templateLibraryId"), (items, record) => items.Remove(record))),
                "deleteTemplateLibraryById");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject config = store.Find("systemConfigs", "configType", Param(request, "configType"));
                return Reply.Ok(config == null ? "" : DataStore.Text(config, "value"));
            }), "getSystemConfigValueByConfigType");

            server.Register(request => AsUser(store, request, user =>
            {
                JArray approvers = store.Load("templateApprovers");
                return Reply.Ok(new JObject
                {
                    ["user"] = new JObject { ["records"] = approvers, ["total"] = approvers.Count.ToString() },
                    ["processDefinitionKey"] = "templateLibraryAudit"
                });
            }), "getToolTemplateLibraryByUserId");
        }

        /// <summary>
        /// A parameter's value; a JSON null (as the service sends fields it leaves unset) is "".
        /// </summary>
        private static string Param(Request request, string name)
        {
            string value = request.Param(name);
            return value == "null" ? "" : value;
        }

        /// <summary>
        /// The fields of the first template in the package's SingleFileBaseInfo.xml (none without one).
        /// </summary>
        private static JObject PackageInfo(DataStore store, JObject file)
        {
            JObject info = new JObject();
            string path = Path.Combine(store.FilesFolder, DataStore.Text(file, "fileId"));
            if (!File.Exists(path)) return info;
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.Name == "SingleFileBaseInfo.xml");
                if (entry == null) return info;
                using (Stream stream = entry.Open())
                    foreach (XElement field in XElement.Load(stream).Elements().Take(1).Elements()) info[field.Name.LocalName] = field.Value;
            }
            return info;
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }

        /// <summary>
        /// An empty filter matches every record.
        /// </summary>
        private static bool Matches(JObject item, string field, string value)
        {
            return value == "" || DataStore.Text(item, field) == value;
        }

        private static JObject ParseObject(string json)
        {
            return json.TrimStart().StartsWith("{") ? JObject.Parse(json) : null;
        }

        private static Reply Change(DataStore store, string templateId, Action<JArray, JObject> change)
        {
            bool found = false;
            store.Update("templates", items =>
            {
                JObject record = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "templateId") == templateId);
                if (record == null) return;
                found = true;
                change(items, record);
            });
            return found ? Reply.Ok("") : Reply.Fail("1", "范本不存在");
        }

        private static void AddOperation(JObject record, string user, string content)
        {
            JArray operations = record["operationInfoList"] as JArray ?? new JArray();
            operations.Add(new JObject
            {
                ["modificationTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["templateSubmitter"] = user,
                ["modificationContent"] = content,
                ["versionNumber"] = DataStore.Text(record, "versionNumber")
            });
            record["operationInfoList"] = operations;
        }
    }
}
