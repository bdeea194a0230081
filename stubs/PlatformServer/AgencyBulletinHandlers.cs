// Stand-in for the bidding platform's web server: the tender bulletin the agency-side program writes (068's
// Bulletin.FrmBulletinMain through 117).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public static partial class AgencyHandlers
    {
        /// <summary>
        /// Tender bulletins (tenderBulletins records {bulletinId, bulletinType, tenderId, title, projectMoney, auditStatus,
        /// expand fields ...}) of a project of the token's org: queryTenderBulletinNumByTenderId counts those of tenderId and
        /// bulletinType (bulletinNum; with one, its bulletinId and auditStatus; isJumpList "00": the list);
        /// queryBaseTenderBulletinInfo answers the project's tenderName, buyersName, tenderMethod with the bulletin's title
        /// and projectMoney; saveBaseTenderBulletinInfo adds (no bulletinId; auditStatus "03", being written) or updates one
        /// and answers its id; queryTenderBulletinExpandInfo / saveTenderBulletinExpandInfo read and keep the bulletin's
        /// expand fields (build address, period, scale, area ...); listTenderBulletinByTenderIdPages pages those of tenderId and
        /// bulletinType; queryAllBulletinInfo answers a bulletin's values for its document as one flat record (the
        /// project's tenderName and tenderNo, the bulletin's title and projectMoney, its expand fields, the packs of the
        /// project as queryAllBulletinPackInfoVoList); submitTenderBulletin sends a bulletin with its uploaded PDF
        /// (bulletin_template_pdf_base) for audit (auditStatus "00", 待审核; refused without the PDF).
        /// </summary>
        private static void RegisterTenderBulletins(Server server)
        {
            DataStore store = server.Store;
            Func<Request, JObject> projectOf = request =>
            {
                JObject user = UserOfToken(store, request.Token);
                return user == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == request.Param("tenderId"));
            };
            Func<string, JObject> bulletinOf = id => string.IsNullOrEmpty(id) ? null : store.Find("tenderBulletins", "bulletinId", id);

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                JObject[] bulletins = store.Load("tenderBulletins").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId") && DataStore.Text(o, "bulletinType") == request.Param("bulletinType")).ToArray();
                JObject answer = new JObject { ["bulletinNum"] = bulletins.Length, ["isJumpList"] = "00", ["display"] = "00" };
                if (bulletins.Length == 1)
                {
                    answer["bulletinId"] = bulletins[0]["bulletinId"];
                    answer["auditStatus"] = bulletins[0]["auditStatus"];
                    // An audited bulletin opens as its preview (to be published).
                    if (DataStore.Text(bulletins[0], "auditStatus") == "01")
                        answer["isJumpList"] = "01";
                }
                return Reply.Ok(answer);
            }, "queryTenderBulletinNumByTenderId");

            server.Register(request =>
            {
                JObject project = projectOf(request);
                if (project == null)
                    return Reply.Fail("1", "项目不存在");
                JObject bulletin = bulletinOf(request.Param("bulletinId"));
                return Reply.Ok(new JObject
                {
                    ["tenderName"] = project["tenderName"], ["buyersName"] = project["buyersName"], ["tenderMethod"] = project["tenderMethod"],
                    ["bulletinId"] = request.Param("bulletinId"), ["title"] = bulletin == null ? null : bulletin["title"],
                    ["projectMoney"] = bulletin == null ? project["budget"] : bulletin["projectMoney"]
                });
            }, "queryBaseTenderBulletinInfo");

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                if (string.IsNullOrEmpty(request.Param("title")))
                    return Reply.Fail("1", "公告标题不能为空");
                string bulletinId = request.Param("bulletinId");
                if (bulletinOf(bulletinId) == null)
                {
                    bulletinId = "B" + Guid.NewGuid().ToString("N").Substring(0, 12);
                    store.Add("tenderBulletins", new JObject
                    {
                        ["bulletinId"] = bulletinId, ["bulletinType"] = request.Param("bulletinType"), ["tenderId"] = request.Param("tenderId"),
                        ["title"] = request.Param("title"), ["projectMoney"] = request.Param("projectMoney"), ["auditStatus"] = "03"
                    });
                }
                else
                {
                    store.Update("tenderBulletins", items =>
                    {
                        JObject bulletin = items.OfType<JObject>().First(o => DataStore.Text(o, "bulletinId") == bulletinId);
                        bulletin["title"] = request.Param("title");
                        bulletin["projectMoney"] = request.Param("projectMoney");
                    });
                }
                return Reply.Ok(new JObject { ["id"] = bulletinId });
            }, "saveBaseTenderBulletinInfo");

            server.Register(request =>
            {
                if (projectOf(request) == null)
                    return Reply.Fail("1", "项目不存在");
                JObject bulletin = bulletinOf(request.Param("bulletinId"));
                JObject expand = new JObject { ["bulletinId"] = request.Param("bulletinId") };
                if (bulletin != null && bulletin["expand"] is JObject)
                    expand.Merge(bulletin["expand"]);
                return Reply.Ok(expand);
            }, "queryTenderBulletinExpandInfo");

            server.Register(request =>
            {
                string bulletinId = request.Param("bulletinId");
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                if (bulletinOf(bulletinId) == null)
                    return Reply.Fail("1", "公告不存在");
                JObject expand = JObject.Parse(System.Text.Encoding.UTF8.GetString(request.Body));
                store.Update("tenderBulletins", items => items.OfType<JObject>().First(o => DataStore.Text(o, "bulletinId") == bulletinId)["expand"] = expand);
                return Reply.Ok(null);
            }, "saveTenderBulletinExpandInfo");

            server.Register(request => projectOf(request) == null
                ? Reply.Fail("1", "项目不存在")
                : Page(store.Load("tenderBulletins").OfType<JObject>()
                    .Where(o => DataStore.Text(o, "tenderId") == request.Param("tenderId") && DataStore.Text(o, "bulletinType") == request.Param("bulletinType")), request),
                "listTenderBulletinByTenderIdPages");

            server.Register(request =>
            {
                JObject user = UserOfToken(store, request.Token);
                JObject bulletin = bulletinOf(request.Param("bulletinId"));
                if (user == null)
                    return Reply.Fail("1000", "登录已失效");
                JObject project = bulletin == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == DataStore.Text(bulletin, "tenderId"));
                if (project == null)
                    return Reply.Fail("1", "公告不存在");
                JObject info = new JObject
                {
                    ["bulletinId"] = bulletin["bulletinId"], ["title"] = bulletin["title"], ["projectMoney"] = bulletin["projectMoney"],
                    ["tenderName"] = project["tenderName"], ["tenderNo"] = project["tenderNo"]
                };
                if (bulletin["expand"] is JObject)
                    foreach (JProperty field in ((JObject)bulletin["expand"]).Properties().Where(f => f.Value.Type == JTokenType.String))
                        info[field.Name] = field.Value;
                info["queryAllBulletinPackInfoVoList"] = new JArray(store.Load("packages").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id")));
                return Reply.Ok(info);
            }, "queryAllBulletinInfo");

            server.Register(request =>
            {
                string bulletinId = request.Param("bulletinId");
                if (UserOfToken(store, request.Token) == null)
                    return Reply.Fail("1000", "登录已失效");
                if (bulletinOf(bulletinId) == null)
                    return Reply.Fail("1", "公告不存在");
                if (!store.Load("files").OfType<JObject>().Any(o => DataStore.Text(o, "bizId") == bulletinId && DataStore.Text(o, "fileType") == "bulletin_template_pdf_base"))
                    return Reply.Fail("1", "请先上传公告文件");
                store.Update("tenderBulletins", items => items.OfType<JObject>().First(o => DataStore.Text(o, "bulletinId") == bulletinId)["auditStatus"] = "00");
                return Reply.Ok(null);
            }, "submitTenderBulletin");
        }
    }
}
