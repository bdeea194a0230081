// Stand-in for the bidding platform's web server: the requests of the win-candidate publicity (049) and of the
// bid bond's proof and electronic guarantee (158) of a project's detail page.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// The bidBonds records (see ModuleHandlers) take the bond's proof: applySupplierBidBondGuaranteeCertInfoById
    /// (stageIds, ids: the user's bond Id) answers the fileId to upload the proof package under;
    /// submitBailFeeFileInfo (ids, fileId, bailPayType) gives the bond the files of that package (its
    /// AttachmentFileIndex.xml) as attachmentListBond, payType bailPayType and status 02 (submitted, under audit).
    /// guaranteeSystems records are the guarantee systems a bond's electronic guarantee is applied at (systemCode,
    /// systemName, orderUrl: its order page, returnUrl: its return page). sendElgApply (stageId, systemCode) gives the
    /// user's bond of the stage that system (guaranteeSystemCode) and its order page (elgOrderUrl) and answers it as
    /// orderURL; returnElg (stageId) answers the returnUrl of the bond's system, refused where none was applied.
    /// </summary>
    public static class ProjectModules2Handlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => BondOf(store, user, request.Param("ids")) == null
                ? Reply.Fail("1", "保证金不存在") : Reply.Ok(new JObject { ["fileId"] = Guid.NewGuid().ToString("N") })), "applySupplierBidBondGuaranteeCertInfoById");

            server.Register(request => AsUser(store, request, user =>
            {
                string id = request.Param("ids");
                if (BondOf(store, user, id) == null)
                    return Reply.Fail("1", "保证金不存在");
                JArray files = FilesOfPackage(server, request.Param("fileId"));
                if (files == null || files.Count == 0)
                    return Reply.Fail("1", "凭证文件未上传");
                store.Update("bidBonds", items =>
                {
                    JObject bond = items.OfType<JObject>().First(o => DataStore.Text(o, "Id") == id && DataStore.Text(o, "userName") == user);
                    bond["attachmentListBond"] = files;
                    bond["payType"] = request.Param("bailPayType");
                    bond["status"] = "02";
                });
                return Reply.Ok(null);
            }), "submitBailFeeFileInfo");

            server.Register(request => AsUser(store, request, user =>
            {
                string stageId = request.Param("stageId");
                if (BondOfStage(store, user, stageId) == null)
                    return Reply.Fail("1", "保证金不存在");
                JObject system = store.Find("guaranteeSystems", "systemCode", request.Param("systemCode"));
                if (system == null)
                    return Reply.Fail("1", "保函系统不存在");
                store.Update("bidBonds", items =>
                {
                    JObject bond = items.OfType<JObject>().First(o => DataStore.Text(o, "stageId") == stageId && DataStore.Text(o, "userName") == user);
                    bond["guaranteeSystemCode"] = DataStore.Text(system, "systemCode");
                    bond["elgOrderUrl"] = DataStore.Text(system, "orderUrl");
                });
                return Reply.Ok(new JObject { ["orderURL"] = DataStore.Text(system, "orderUrl") });
            }), "sendElgApply");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject bond = BondOfStage(store, user, request.Param("stageId"));
                JObject system = bond == null ? null : store.Find("guaranteeSystems", "systemCode", DataStore.Text(bond, "guaranteeSystemCode"));
                return system == null ? Reply.Fail("1", "该标段未申请保函") : Reply.Ok(new JObject { ["orderURL"] = DataStore.Text(system, "returnUrl") });
            }), "returnElg");
        }

        private static JObject BondOf(DataStore store, string user, string id)
        {
            return store.Load("bidBonds").OfType<JObject>().FirstOrDefault(o => !string.IsNullOrEmpty(id) && DataStore.Text(o, "Id") == id && DataStore.Text(o, "userName") == user);
        }

        private static JObject BondOfStage(DataStore store, string user, string stageId)
        {
            return store.Load("bidBonds").OfType<JObject>().FirstOrDefault(o => !string.IsNullOrEmpty(stageId) && DataStore.Text(o, "stageId") == stageId && DataStore.Text(o, "userName") == user);
        }

        /// <summary>
        /// The files of the newest package uploaded under relationId that its AttachmentFileIndex.xml lists (an
        /// entry named by the item's id), each kept as a file of its own; null when nothing was uploaded.
        /// </summary>
        internal static JArray FilesOfPackage(Server server, string relationId)
        {
            DataStore store = server.Store;
            JObject package = string.IsNullOrEmpty(relationId) ? null
                : store.Load("files").OfType<JObject>().LastOrDefault(f => DataStore.Text(f, "fileRelationId") == relationId);
            if (package == null)
                return null;
            JArray files = new JArray();
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(store.FilesFolder, DataStore.Text(package, "fileId"))))
            {
                ZipArchiveEntry index = zip.Entries.FirstOrDefault(e => e.Name == "AttachmentFileIndex.xml");
                if (index == null)
                    return files;
                XElement root;
                using (Stream stream = index.Open()) root = XElement.Load(stream);
                foreach (XElement item in root.Elements())
                {
                    string id = Field(item, "id");
                    ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.Name != index.Name && Path.GetFileNameWithoutExtension(e.Name) == id);
                    if (string.IsNullOrEmpty(id) || entry == null)
                        continue;
                    string fileId = Guid.NewGuid().ToString("N");
                    entry.ExtractToFile(Path.Combine(store.FilesFolder, fileId));
                    store.Add("files", new JObject { ["fileId"] = fileId, ["fileName"] = Field(item, "name"), ["fileSize"] = entry.Length.ToString() });
                    files.Add(new JObject
                    {
                        ["id"] = fileId, ["name"] = Field(item, "name"), ["ext"] = (Field(item, "ext") ?? "").TrimStart('.'), ["fileSize"] = entry.Length.ToString(),
                        ["fileType"] = Field(item, "fileType"), ["status"] = "01", ["downloadUrl"] = server.BaseUrl + "download?fileId=" + fileId
                    });
                }
            }
            return files;
        }

        /// <summary>An element of an index entry, whatever the index's namespace.</summary>
        private static string Field(XElement item, string name)
        {
            return item.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
