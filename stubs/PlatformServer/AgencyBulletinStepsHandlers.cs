// Stand-in for the bidding platform's web server: steps 3-9 of the tender bulletin the agency-side program writes
// (068's Bulletin.CtrlBulletinDetails through 117) and the bulletin's publishing to the portal (CtrlBulletinPreview).
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public static partial class AgencyHandlers
    {
        /// <summary>
        /// Each step's saved values are kept on the tenderBulletins record under "steps" ({documentPrice, bidFileSubmit,
        /// openInfo, bailPrice, monitorDep, contact}); a query answers what was saved, or the platform's first values:
        /// queryTenderDocumentPriceInfo / saveTenderDocumentPriceInfo (the document's price, by the project's packs);
        /// listQualificationPackage (the project's packs with the bulletin), getTenderQualificationInitInfo (qualification
        /// types), listBidderQualification / saveSingleBidderQualificationInfo / saveBidderQualificationInfo /
        /// removeBidderQualificationByQualificationId / copyBidderQualification (bidderQualifications records of a pack),
        /// listQuoteBidderQualificationTemplate (qualificationTemplates records); getBidDocumentSubmitChannelInitInfo,
        /// queryBidFileSubmitInfo / saveBidFileSubmitInfo (submission); getBulletinOpenInitInfo, queryBidDocumentSubmitChannel
        /// (the channel saved at submission), queryBulletinOpenInfo (first: the opening at the submission's end and place) /
        /// saveBulletinOpenInfo; queryTenderBailPriceInfo / saveTenderBailPriceInfo (bail price, by pack);
        /// queryBulletinMonitorDepName / saveBullecinMonitorDepName (the name the client sends); queryBulletinContactInformation
        /// (first: the project's organisations, the token's org as agency) / saveBulletinContactInformation; uploadCms
        /// publishes an audited bulletin (auditStatus "01") to the portal (publishStatus "01"). A bulletin of one project
        /// that has been audited opens as its preview (queryTenderBulletinNumByTenderId's isJumpList "01").
        /// </summary>
        private static void RegisterTenderBulletinSteps(Server server)
        {
            DataStore store = server.Store;
            Func<Request, JObject> body = request =>
            {
                string text = Encoding.UTF8.GetString(request.Body).Trim();
                return text.StartsWith("{") ? JObject.Parse(text) : new JObject();
            };
            // The bulletin (bizId or bulletinId) of a project of the token's org, with its project.
            Func<Request, string, Tuple<JObject, JObject>> bulletinOf = (request, id) =>
            {
                JObject user = UserOfToken(store, request.Token);
                JObject bulletin = user == null || string.IsNullOrEmpty(id) ? null : store.Find("tenderBulletins", "bulletinId", id);
                JObject project = bulletin == null ? null : OrgProjects(store, user).FirstOrDefault(o => DataStore.Text(o, "id") == DataStore.Text(bulletin, "tenderId"));
                return project == null ? null : Tuple.Create(bulletin, project);
            };
            Func<JObject, string, JObject> stepOf = (bulletin, step) => bulletin["steps"] is JObject steps && steps[step] is JObject saved ? (JObject)saved.DeepClone() : null;
            Action<string, string, JObject> keep = (bulletinId, step, values) => store.Update("tenderBulletins", items =>
            {
                JObject bulletin = items.OfType<JObject>().First(o => DataStore.Text(o, "bulletinId") == bulletinId);
                if (!(bulletin["steps"] is JObject))
                    bulletin["steps"] = new JObject();
                bulletin["steps"][step] = values;
            });
            Func<JObject, JObject[]> packsOf = project => store.Load("packages").OfType<JObject>().Where(o => DataStore.Text(o, "tenderId") == DataStore.Text(project, "id")).ToArray();
            // A pack's row of a step, with the price saved for it under the list's field.
            Func<JObject, JObject, string, string, JObject> packRow = (pack, saved, list, field) =>
            {
                JObject row = new JObject { ["packId"] = pack["packId"], ["packNo"] = pack["packNo"], ["packName"] = pack["packName"], ["stageId"] = pack["stageId"], ["tenderId"] = pack["tenderId"] };
                JObject old = saved != null && saved[list] is JArray rows ? rows.OfType<JObject>().FirstOrDefault(r => DataStore.Text(r, "packId") == DataStore.Text(pack, "packId")) : null;
                row[field] = old == null ? null : old[field];
                return row;
            };
            Func<string, string, string[], JObject> dictionary = (group, name, items) => new JObject
            {
                ["typeGroup"] = new JObject { ["typegroupcode"] = group, ["typegroupname"] = name },
                ["typeList"] = new JArray(items.Select(i => new JObject { ["typecode"] = i.Substring(0, 2), ["typename"] = i.Substring(3) }))
            };
            Func<Request, string, Func<JObject, JObject, JObject>, Reply> query = (request, id, answer) =>
            {
                Tuple<JObject, JObject> found = bulletinOf(request, id);
                return found == null ? Reply.Fail("1", "公告不存在") : Reply.Ok(answer(found.Item1, found.Item2));
            };
            Func<Request, string, string, Reply> save = (request, id, step) =>
            {
                if (bulletinOf(request, id) == null)
                    return Reply.Fail("1", "公告不存在");
                keep(id, step, body(request));
                return Reply.Ok(null);
            };

            // 3 招标文件的获取
            server.Register(request => query(request, request.Param("bizId"), (bulletin, project) =>
            {
                JObject saved = stepOf(bulletin, "documentPrice");
                JObject info = saved ?? new JObject { ["tenderDocumentReceiveMethod"] = "00", ["tenderDocumentSaleMethod"] = "00", ["isReceiveTenderDocumentPrice"] = "01" };
                info["bizId"] = bulletin["bulletinId"];
                info["tenderDocumentSaleMethodChange"] = "01";
                info["tenderDocumentPriceInfoVo"] = new JArray(packsOf(project).Select(p => packRow(p, saved, "tenderDocumentPriceInfoDto", "documentPrice")));
                return info;
            }), "queryTenderDocumentPriceInfo");
            server.Register(request => save(request, DataStore.Text(body(request), "bizId"), "documentPrice"), "saveTenderDocumentPriceInfo");

            // 4 投标人资格要求
            server.Register(request =>
            {
                Tuple<JObject, JObject> found = bulletinOf(request, request.Param("bulletinId"));
                return found == null ? Reply.Fail("1", "公告不存在") : Reply.Ok(new JArray(packsOf(found.Item2).Select(p =>
                {
                    JObject pack = (JObject)p.DeepClone();
                    pack["bulletinId"] = found.Item1["bulletinId"];
                    return pack;
                })));
            }, "listQualificationPackage");
            server.Register(request => UserOfToken(store, request.Token) == null ? Reply.Fail("1000", "登录已失效")
                : Reply.Ok(new JObject { ["qualificationType"] = dictionary("qualificationType", "资质类型", new[] { "01 企业资质", "02 人员资格", "03 业绩要求", "04 财务要求", "99 其他" }) }),
                "getTenderQualificationInitInfo");
            Func<Request, string, bool> ownPack = (request, packId) =>
            {
                JObject user = UserOfToken(store, request.Token);
                JObject pack = user == null ? null : store.Find("packages", "packId", packId);
                return pack != null && OrgProjects(store, user).Any(o => DataStore.Text(o, "id") == DataStore.Text(pack, "tenderId"));
            };
            Func<JObject, JObject> addQualification = item =>
            {
                JObject qualification = (JObject)item.DeepClone();
                if (string.IsNullOrEmpty(DataStore.Text(qualification, "id")))
                    qualification["id"] = "Q" + Guid.NewGuid().ToString("N").Substring(0, 12);
                store.Update("bidderQualifications", items =>
                {
                    foreach (JObject old in items.OfType<JObject>().Where(o => DataStore.Text(o, "id") == DataStore.Text(qualification, "id")).ToList())
                        items.Remove(old);
                    items.Add(qualification);
                });
                return qualification;
            };
            server.Register(request => !ownPack(request, request.Param("packId")) ? Reply.Fail("1", "标段不存在")
                : Reply.Ok(new JArray(store.Load("bidderQualifications").OfType<JObject>().Where(o => DataStore.Text(o, "packId") == request.Param("packId"))
                    .OrderBy(o => { int n; return int.TryParse(DataStore.Text(o, "sortNo"), out n) ? n : int.MaxValue; }))),
                "listBidderQualification");
            server.Register(request =>
            {
                JObject item = body(request);
                if (!ownPack(request, DataStore.Text(item, "packId")))
                    return Reply.Fail("1", "标段不存在");
                if (string.IsNullOrEmpty(DataStore.Text(item, "qualificationRequirement")))
                    return Reply.Fail("1", "资格要求不能为空");
                return Reply.Ok(new JObject { ["id"] = addQualification(item)["id"] });
            }, "saveSingleBidderQualificationInfo");
            server.Register(request =>
            {
                string text = Encoding.UTF8.GetString(request.Body).Trim();
                JArray items = text.StartsWith("[") ? JArray.Parse(text) : new JArray();
                if (items.OfType<JObject>().Any(o => !ownPack(request, DataStore.Text(o, "packId"))))
                    return Reply.Fail("1", "标段不存在");
                foreach (JObject item in items.OfType<JObject>())
                    addQualification(item);
                return Reply.Ok(null);
            }, "saveBidderQualificationInfo");
            server.Register(request =>
            {
                JObject qualification = store.Find("bidderQualifications", "id", request.Param("id"));
                if (qualification == null || !ownPack(request, DataStore.Text(qualification, "packId")))
                    return Reply.Fail("1", "资格要求不存在");
                store.Update("bidderQualifications", items => items.Remove(items.OfType<JObject>().First(o => DataStore.Text(o, "id") == request.Param("id"))));
                return Reply.Ok(null);
            }, "removeBidderQualificationByQualificationId");
            server.Register(request =>
            {
                JObject copy = body(request);
                string from = DataStore.Text(copy, "packId");
                JArray targets = copy["packageStage"] as JArray ?? new JArray();
                if (!ownPack(request, from) || targets.OfType<JObject>().Any(t => !ownPack(request, DataStore.Text(t, "packId"))))
                    return Reply.Fail("1", "标段不存在");
                JObject[] source = store.Load("bidderQualifications").OfType<JObject>().Where(o => DataStore.Text(o, "packId") == from).ToArray();
                foreach (JObject target in targets.OfType<JObject>())
                    foreach (JObject item in source)
                    {
                        JObject added = (JObject)item.DeepClone();
                        added["id"] = null;
                        added["packId"] = target["packId"];
                        added["stageId"] = target["stageId"];
                        addQualification(added);
                    }
                return Reply.Ok(null);
            }, "copyBidderQualification");
            server.Register(request => UserOfToken(store, request.Token) == null ? Reply.Fail("1000", "登录已失效")
                : Reply.Ok(new JArray(store.Load("qualificationTemplates"))), "listQuoteBidderQualificationTemplate");

            // 5 投标文件的递交
            server.Register(request => UserOfToken(store, request.Token) == null ? Reply.Fail("1000", "登录已失效") : Reply.Ok(new JObject
            {
                ["bidDocumentSubmitDetailAddress"] = "交易平台（线上递交）",
                ["receiveMethod"] = dictionary("receiveMethod", "接收方式", new[] { "00 线上接收", "01 线下接收" }),
                ["bidFileSubmitMethod"] = dictionary("bidFileSubmitMethod", "投标文件递交途径", new[] { "00 线上递交", "01 线下递交" })
            }), "getBidDocumentSubmitChannelInitInfo");
            server.Register(request => query(request, request.Param("bizId"), (bulletin, project) =>
                stepOf(bulletin, "bidFileSubmit") ?? new JObject { ["bizId"] = bulletin["bulletinId"], ["tenderId"] = project["id"] }), "queryBidFileSubmitInfo");
            server.Register(request => save(request, DataStore.Text(body(request), "bizId"), "bidFileSubmit"), "saveBidFileSubmitInfo");

            // 6 开标时间及地点
            server.Register(request => UserOfToken(store, request.Token) == null ? Reply.Fail("1000", "登录已失效") : Reply.Ok(new JObject
            {
                ["decryptionMethod"] = dictionary("decryptionMethod", "标书解密方式", new[] { "00 远程解密", "01 现场解密" }),
                ["openingMethod"] = dictionary("openingMethod", "开标方式", new[] { "00 一次开标", "01 两阶段开标" }),
                ["isSubmitBidPrice"] = dictionary("isSubmitBidPrice", "第一阶段投标规则", new[] { "00 不递交报价", "01 递交报价" }),
                ["twoBidOpeningMethod"] = dictionary("twoBidOpeningMethod", "两步法开标顺序", new[] { "00 先商务技术后经济", "01 商务技术与经济同时" }),
                ["openBidDetailAddress"] = "交易平台（线上开标）"
            }), "getBulletinOpenInitInfo");
            server.Register(request => query(request, request.Param("bizId"), (bulletin, project) => new JObject
            {
                ["bizId"] = bulletin["bulletinId"],
                ["bidDocumentSubmitChannel"] = (stepOf(bulletin, "bidFileSubmit") ?? new JObject())["bidDocumentSubmitChannel"] ?? "00"
            }), "queryBidDocumentSubmitChannel");
            server.Register(request => query(request, request.Param("bizId"), (bulletin, project) =>
            {
                JObject submit = stepOf(bulletin, "bidFileSubmit") ?? new JObject();
                return stepOf(bulletin, "openInfo") ?? new JObject
                {
                    ["bizId"] = bulletin["bulletinId"], ["tenderId"] = project["id"], ["openBidStartTime"] = submit["submitEndTime"],
                    ["openBidAddress"] = submit["bidDocumentSubmitAddress"], ["openBidAddressCode"] = submit["bidDocumentSubmitAddressCode"],
                    ["openBidDetailAddress"] = submit["bidDocumentSubmitDetailAddress"]
                };
            }), "queryBulletinOpenInfo");
            server.Register(request => save(request, DataStore.Text(body(request), "bizId"), "openInfo"), "saveBulletinOpenInfo");

            // 7 其他 (bail price)
            server.Register(request => query(request, request.Param("bizId"), (bulletin, project) =>
            {
                JObject saved = stepOf(bulletin, "bailPrice");
                JObject info = saved ?? new JObject { ["receiveBailPriceMethod"] = "00", ["bailCollectMode"] = "00", ["mediaPartners"] = "00" };
                info["tenderId"] = project["id"];
                info["bizId"] = bulletin["bulletinId"];
                info["receiveBailPriceMethodChange"] = "01";
                info["tenderBailPriceInfoVo"] = new JArray(packsOf(project).Select(p => packRow(p, saved, "tenderBailPriceInfoDto", "bailPrice")));
                return info;
            }), "queryTenderBailPriceInfo");
            server.Register(request => save(request, DataStore.Text(body(request), "bizId"), "bailPrice"), "saveTenderBailPriceInfo");

            // 8 监督部门
            server.Register(request => query(request, request.Param("bulletinId"), (bulletin, project) =>
                new JObject { ["bulletinId"] = bulletin["bulletinId"], ["tenderMonitorDepName"] = (stepOf(bulletin, "monitorDep") ?? new JObject())["tenderMonitorDepName"] }),
                "queryBulletinMonitorDepName");
            server.Register(request => save(request, DataStore.Text(body(request), "bulletinId"), "monitorDep"), "saveBullecinMonitorDepName");

            // 9 联系方式
            server.Register(request => query(request, request.Param("bulletinId"), (bulletin, project) =>
            {
                JObject saved = stepOf(bulletin, "contact");
                if (saved != null)
                    return saved;
                JObject depart = store.Find("projectDeparts", "tenderId", DataStore.Text(project, "id")) ?? new JObject();
                JObject user = UserOfToken(store, request.Token);
                JObject contact = new JObject { ["bulletinId"] = bulletin["bulletinId"], ["tenderOrgMethod"] = project["tenderOrgMethod"] ?? "01", ["buyersName"] = depart["buyersName"] ?? project["buyersName"] };
                foreach (string field in new[] { "buyersId", "buyersCode", "buyersLinkerName", "buyersLinkerTel", "buyersLinkerEmail", "buyersLinkerAddress", "agentLinkerName", "agentLinkerTel", "agentLinkerEmail", "agentLinkerAddress" })
                    contact[field] = depart[field];
                contact["agentId"] = user["org"]["id"];
                contact["agentName"] = depart["agentName"] ?? user["orgInfo"]?["orgName"];
                return contact;
            }), "queryBulletinContactInformation");
            server.Register(request => save(request, DataStore.Text(body(request), "bulletinId"), "contact"), "saveBulletinContactInformation");

            // 发布 (the preview of an audited bulletin)
            server.Register(request =>
            {
                string bulletinId = request.Param("bulletinId");
                Tuple<JObject, JObject> found = bulletinOf(request, bulletinId);
                if (found == null)
                    return Reply.Fail("1", "公告不存在");
                if (DataStore.Text(found.Item1, "auditStatus") != "01")
                    return Reply.Fail("1", "公告未审核通过，不能发布");
                store.Update("tenderBulletins", items => items.OfType<JObject>().First(o => DataStore.Text(o, "bulletinId") == bulletinId)["publishStatus"] = "01");
                return Reply.Ok(null);
            }, "uploadCms");
        }
    }
}
