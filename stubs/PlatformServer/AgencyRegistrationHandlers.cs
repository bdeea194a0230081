// Stand-in for the bidding platform's web server: the project registration wizard of the agency-side program
// (068's MasterForm.FrmMaster through 117).
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public static partial class AgencyHandlers
    {
        /// <summary>
        /// Project registration (of the token's org): queryTenderProjectInitInfo answers the projectTypes record (the
        /// platform's dictionaries: projectClassification, projectNature, ... each {typeGroup, typeList}); saveBaseTenderProjectInfo
        /// adds (no id) or updates a tenderProjects record of the org from the body, a new one with auditStatus "03"
        /// (being registered) and createTime, and answers its tenderId; saveTenderProjectDepartInfo /
        /// queryTenderProjectDepartInfo keep the body as the projectDeparts record of tenderId; saveSingleTenderMaterielInfo
        /// adds or updates a materiels record (answers id), saveTenderMaterielInfo saves the body's array,
        /// removeTenderMaterielInfo deletes one, listTenderMateriePages pages the materiels of tenderId, listTenderMaterie
        /// answers those of tenderId (and of packId's matterIdList when given); saveTenderProjectIsPack /
        /// queryTenderProjectIsPack keep isPack on the project (null until chosen); savePackageInfo adds (packId, packNo tenderNo-NN) or updates a
        /// packages record; submitTenderProjectInfo sends the project for audit (auditStatus "00") when it has a pack.
        /// </summary>
        private static void RegisterProjectRegistration(Server server)
        {
            DataStore store = server.Store;
            Func<Request, JObject> body = request =>
            {
                string text = Encoding.UTF8.GetString(request.Body).Trim();
                return text.StartsWith("{") ? JObject.Parse(text) : new JObject();
            };
            Func<Request, JObject> projectOf = request =>
            {
                JObject user = UserOfToken(store, request.Token);
                return user == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("tenderId"));
            };

            server.Register(request =>
            {
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject types = store.Load("projectTypes").OfType<JObject>().FirstOrDefault();
                return types == null ? Reply.Fail("1", "无项目字典") : Reply.Ok(types);
            }, "queryTenderProjectInitInfo");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject info = body(request);
                string tenderId = DataStore.Text(info, "id");
                if (!string.IsNullOrEmpty(tenderId) && projectOf(request) == null && !OrgProjects(store, user).Any(o => DataStore.Text(o, "id") == tenderId))
                    return Reply.Fail("1", "项目不存在");
                if (string.IsNullOrEmpty(tenderId))
                {
                    tenderId = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
                    info["id"] = tenderId;
                    info["orgId"] = DataStore.Text((JObject)user["org"], "id");
                    info["auditStatus"] = "03";
                    info["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    store.Add("tenderProjects", info);
                }
                else
                {
                    store.Update("tenderProjects", items =>
                    {
                        JObject project = items.OfType<JObject>().First(o => DataStore.Text(o, "id") == tenderId);
                        foreach (JProperty property in info.Properties().Where(p => p.Name != "orgId" && p.Name != "auditStatus"))
                            project[property.Name] = property.Value;
                    });
                }
                return Reply.Ok(new JObject { ["tenderId"] = tenderId });
            }, "saveBaseTenderProjectInfo");

            server.Register(request =>
            {
                JObject info = body(request);
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                string tenderId = DataStore.Text(info, "tenderId");
                if (!OrgProjects(store, user).Any(o => DataStore.Text(o, "id") == tenderId))
                    return Reply.Fail("1", "项目不存在");
                store.Update("projectDeparts", items =>
                {
                    foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == tenderId).ToList())
                        items.Remove(old);
                    items.Add(info);
                });
                return Reply.Ok(null);
            }, "saveTenderProjectDepartInfo");

            server.Register(request => projectOf(request) == null
                ? Reply.Fail("1", "项目不存在")
                : Reply.Ok(store.Find("projectDeparts", "tenderId", request.Param("tenderId")) ?? new JObject { ["tenderId"] = request.Param("tenderId") }),
                "queryTenderProjectDepartInfo");

            server.Register(request =>
            {
                JObject info = body(request);
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                if (!OrgProjects(store, user).Any(o => DataStore.Text(o, "id") == DataStore.Text(info, "tenderId")))
                    return Reply.Fail("1", "项目不存在");
                string id = DataStore.Text(info, "id");
                if (string.IsNullOrEmpty(id))
                {
                    id = "MT" + Guid.NewGuid().ToString("N").Substring(0, 12);
                    info["id"] = id;
                }
                store.Update("materiels", items =>
                {
                    foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == id).ToList())
                        items.Remove(old);
                    items.Add(info);
                });
                return Reply.Ok(new JObject { ["id"] = id });
            }, "saveSingleTenderMaterielInfo");

            server.Register(request =>
            {
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                JArray list = JArray.Parse(Encoding.UTF8.GetString(request.Body));
                store.Update("materiels", items =>
                {
                    foreach (JObject info in list.OfType<JObject>())
                    {
                        if (string.IsNullOrEmpty(DataStore.Text(info, "id")))
                            info["id"] = "MT" + Guid.NewGuid().ToString("N").Substring(0, 12);
                        foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == DataStore.Text(info, "id")).ToList())
                            items.Remove(old);
                        items.Add(info);
                    }
                });
                return Reply.Ok(null);
            }, "saveTenderMaterielInfo");

            server.Register(request =>
            {
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                string id = request.Param("id") != "" ? request.Param("id") : request.Param("materialId");
                store.Update("materiels", items =>
                {
                    foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == id).ToList())
                        items.Remove(old);
                });
                return Reply.Ok(null);
            }, "removeTenderMaterielInfo");

            server.Register(request => projectOf(request) == null
                ? Reply.Fail("1", "项目不存在")
                : Page(store.Load("materiels").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId")), request),
                "listTenderMateriePages");

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                JObject pack = request.Param("packId") == "" ? null : store.Find("packages", "packId", request.Param("packId"));
                JArray ids = pack == null ? null : pack["matterIdList"] as JArray;
                return Reply.Ok(new JArray(store.Load("materiels").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId")
                    && (ids == null || ids.Any(i => (string)i == DataStore.Text(o, "id"))))));
            }, "listTenderMaterie");

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                store.Update("tenderProjects", items =>
                {
                    foreach (JObject project in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == request.Param("tenderId")))
                        project["isPack"] = request.Param("isPack");
                });
                return Reply.Ok(null);
            }, "saveTenderProjectIsPack");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                return Reply.Ok(new JObject { ["isPack"] = project["isPack"] ?? JValue.CreateNull() });
            }, "queryTenderProjectIsPack");

            server.Register(request =>
            {
                JObject info = body(request);
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                string tenderId = DataStore.Text(info, "tenderId");
                JObject project = OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == tenderId);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                string packId = DataStore.Text(info, "packId");
                store.Update("packages", items =>
                {
                    if (string.IsNullOrEmpty(packId))
                    {
                        int count = items.OfType<JObject>().Count(o => DataStore.Text(o, "tenderId") == tenderId);
                        info["packId"] = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
                        info["packNo"] = DataStore.Text(project, "tenderNo") + "-" + (count + 1).ToString("D2");
                    }
                    else
                    {
                        foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "packId") == packId).ToList())
                            items.Remove(old);
                    }
                    items.Add(info);
                });
                return Reply.Ok(null);
            }, "savePackageInfo");

            server.Register(request =>
            {
                JObject info = body(request);
                JObject user = UserOfToken(store, request.Token);
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                string tenderId = DataStore.Text(info, "tenderId");
                if (!OrgProjects(store, user).Any(o => DataStore.Text(o, "id") == tenderId))
                    return Reply.Fail("1", "项目不存在");
                if (!store.Load("packages").OfType<JObject>().Any(o => DataStore.Text(o, "tenderId") == tenderId))
                    return Reply.Fail("1", "项目未设标段（包）");
                store.Update("tenderProjects", items =>
                {
                    foreach (JObject project in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == tenderId))
                        project["auditStatus"] = "00";
                });
                return Reply.Ok(null);
            }, "submitTenderProjectInfo");
        }
    }
}
