// Stand-in for the bidding platform's web server: the scan-code (phone app) sign services. The
// phone app is a device that is not here: what it would do (scan, sign, choose seals) is what a
// try or a test writes into the data folder.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// A scan or sign task is a qrCodes record with its TId (see MembershipHandlers for the
    /// records getQRCodeContent opens). A request about a TId the client made itself keeps a new
    /// record with the parameters it sent (no password or token). The phone's work is fields of the
    /// record: isScaned "01" and userName (scanned), signatureValue (signed; getSignatureBaseInfo
    /// answers it as signatureSignVal; setSealImageListInfo keeps the seal the client used in sealUsed), signatureValueList (batch signatures), caOrgType, pubCert,
    /// algorithm, signPubCert (getPubCert's cert), signCertInfo (an object: the scanning signer's
    /// certificate), authenticationStatusCode ("01" passed, "02" failed; getAuthenticationStatus also
    /// answers the record's unifiedTransactionCode, personalTransactionCode and accessToken, what the
    /// phone's identity check gives back), signUserId and personName (the signer who scanned a
    /// personal code: getSignUserIdentityInfo) and exitContinueSign "01"
    /// (the phone ended continuous signing of the record's PId).
    /// Seal images are the signImages records (the fields of a seal image, with userName, certId,
    /// signUserId, unifiedTransactionCode, idCard telling whose it is):
    /// getSignaturePicInfo answers data.signImageBase64Str of the token's user's first image;
    /// getCertSignImages data.signImages of the certId; getSealImageListInfo the images of the
    /// unifiedTransactionCode (and idCard when both have one) in data.sealImageInfoList, or without
    /// one, as data, those of the account that scanned the TId (else of the token's user);
    /// getSignUserSealImageList, as data, those of the signUserId.
    /// setNoIdentitySignInfo opens a sign task for an already scanned PId (hashes in hashCode) and
    /// answers its TId; getQRCodeSignInfo answers a task's signature fields (signatureValueList as a
    /// JSON string), empty until it is signed.
    /// </summary>
    public static class SweepCodeHandlers
    {
        private static readonly string[] SignFields = { "signatureValue", "pubCert", "algorithm", "caOrgType" };

        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request =>
            {
                JObject image = ImagesOf(store, "userName", UserNameOfToken(store, request.Token)).FirstOrDefault();
                if (image == null)
                    return Reply.Fail("1", "没有签章图片");
                return Reply.Ok(new JObject { ["signImageBase64Str"] = image["signImageBase64Str"] });
            }, "getSignaturePicInfo");

            server.Register(request => Reply.Ok(new JObject { ["signImages"] = new JArray(ImagesOf(store, "certId", request.Param("certId"))) }),
                "getCertSignImages");

            server.Register(request =>
            {
                string unifiedTransactionCode = request.Param("unifiedTransactionCode");
                if (unifiedTransactionCode != "")
                {
                    string idCard = request.Param("idCard");
                    return Reply.Ok(new JObject
                    {
                        ["sealImageInfoList"] = new JArray(ImagesOf(store, "unifiedTransactionCode", unifiedTransactionCode)
                            .Where(o => idCard == "" || string.IsNullOrEmpty(DataStore.Text(o, "idCard")) || DataStore.Text(o, "idCard") == idCard))
                    });
                }
                JObject task = store.Find("qrCodes", "TId", request.Param("TId"));
                string userName = task == null || string.IsNullOrEmpty(DataStore.Text(task, "userName"))
                    ? UserNameOfToken(store, request.Token)
                    : DataStore.Text(task, "userName");
                return Reply.Ok(new JArray(ImagesOf(store, "userName", userName)));
            }, "getSealImageListInfo");

            server.Register(request => Reply.Ok(new JArray(ImagesOf(store, "signUserId", request.Param("signUserId")))),
                "getSignUserSealImageList");

            server.Register(request => Reply.Ok(Pick(Task(store, request), "signatureValue", "caOrgType")), "getSignatureValue");

            server.Register(request =>
            {
                JObject task = Task(store, request);
                JObject data = new JObject();
                if (!string.IsNullOrEmpty(DataStore.Text(task, "signatureValue"))) data["signatureSignVal"] = task["signatureValue"];
                return Reply.Ok(data);
            }, "getSignatureBaseInfo");

            server.Register(request =>
            {
                JObject task = Task(store, request);
                JObject data = new JObject();
                if (!string.IsNullOrEmpty(DataStore.Text(task, "signPubCert"))) data["cert"] = task["signPubCert"];
                return Reply.Ok(data);
            }, "getPubCert");

            server.Register(request =>
            {
                Task(store, request);
                JObject sealUsed = new JObject();
                foreach (string field in new[] { "sealBelong", "sealToOrgId", "platformCode", "caOrgType", "idCard", "unifiedTransactionCode" })
                    sealUsed[field] = request.Param(field);
                Change(store, "TId", request.Param("TId"), task => task["sealUsed"] = sealUsed);
                return Reply.Ok(null);
            }, "setSealImageListInfo");

            server.Register(request =>
            {
                JObject task = store.Find("qrCodes", "TId", request.Param("TId"));
                if (task == null)
                    return Reply.Fail("1", "二维码不存在");
                return Reply.Ok(task["signCertInfo"] as JObject ?? new JObject());
            }, "getSignCertInfo");

            server.Register(request =>
            {
                JObject task = store.Find("qrCodes", "TId", request.Param("TId"));
                if (task == null)
                    return Reply.Fail("1", "二维码不存在");
                JObject data = Pick(task, "unifiedTransactionCode", "personalTransactionCode", "accessToken");
                data["authenticationStatusCode"] = DataStore.Text(task, "authenticationStatusCode") ?? "00";
                return Reply.Ok(data);
            }, "getAuthenticationStatus");

            server.Register(request =>
            {
                JObject task = store.Find("qrCodes", "TId", request.Param("TId"));
                if (task == null || DataStore.Text(task, "isScaned") != "01" || string.IsNullOrEmpty(DataStore.Text(task, "signUserId")))
                    return Reply.Fail("1", "未扫码");
                return Reply.Ok(new JObject { ["signUserId"] = task["signUserId"], ["personName"] = DataStore.Text(task, "personName") ?? "" });
            }, "getSignUserIdentityInfo");

            server.Register(request =>
            {
                JObject scanned = store.Find("qrCodes", "PId", request.Param("PId"));
                if (scanned == null || DataStore.Text(scanned, "isScaned") != "01")
                    return Reply.Fail("1", "签章任务未扫码认证");
                string tid = Guid.NewGuid().ToString("N");
                store.Add("qrCodes", new JObject
                {
                    ["TId"] = tid,
                    ["PId"] = request.Param("PId"),
                    ["isScaned"] = "01",
                    ["userName"] = scanned["userName"],
                    ["hashCode"] = request.Param("hashCodeStr"),
                    ["isContinueSign"] = request.Param("isContinueSign"),
                    ["sealBelong"] = request.Param("sealBelong"),
                    ["sealImageType"] = request.Param("sealImageType"),
                    ["signUserId"] = request.Param("signUserId")
                });
                return Reply.Ok(tid);
            }, "setNoIdentitySignInfo");

            server.Register(request =>
            {
                JObject task = store.Find("qrCodes", "TId", request.Param("TId"));
                if (task == null)
                    return Reply.Fail("1", "签名任务不存在");
                JObject data = Pick(task, SignFields);
                if (task["signatureValueList"] is JArray list)
                    data["signatureValueList"] = list.ToString(Newtonsoft.Json.Formatting.None);
                return Reply.Ok(data);
            }, "getQRCodeSignInfo");

            server.Register(request =>
            {
                Change(store, "PId", request.Param("PId"), task => task["exitContinueSign"] = "01");
                return Reply.Ok(null);
            }, "setExitContinueSign");

            server.Register(request =>
            {
                JObject task = store.Find("qrCodes", "PId", request.Param("PId"));
                return Reply.Ok(task != null && DataStore.Text(task, "exitContinueSign") == "01" ? "01" : "00");
            }, "getExitContinueSignStutas");
        }

        /// <summary>
        /// The task of the request's TId; one the client made itself is kept with what it sent.
        /// </summary>
        private static JObject Task(DataStore store, Request request)
        {
            string tid = request.Param("TId");
            // q33: 137's getSignatureValue names the task by its hash (QrSignatureHandlers' getQRCode made it).
            if (tid == "" && request.Param("hashCode") != "")
                tid = DataStore.Text(store.Find("qrCodes", "hashCode", request.Param("hashCode")) ?? new JObject(), "TId");
            JObject task = null;
            store.Update("qrCodes", items =>
            {
                task = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "TId") == tid);
                if (task != null) return;
                task = new JObject { ["TId"] = tid, ["isScaned"] = "00", ["userName"] = "" };
                foreach (KeyValuePair<string, string> param in request.Params.Where(p => p.Key != "TId" && p.Key != "password" && p.Key != "accessToken"))
                    task[param.Key] = param.Value;
                items.Add(task);
            });
            return task;
        }

        private static void Change(DataStore store, string field, string value, Action<JObject> change)
        {
            store.Update("qrCodes", items =>
            {
                foreach (JObject task in items.OfType<JObject>().Where(o => DataStore.Text(o, field) == value)) change(task);
            });
        }

        /// <summary>
        /// The fields of the task that are there and not empty.
        /// </summary>
        private static JObject Pick(JObject task, params string[] fields)
        {
            JObject data = new JObject();
            foreach (string field in fields.Where(f => !string.IsNullOrEmpty(DataStore.Text(task, f))))
                data[field] = task[field];
            return data;
        }

        private static IEnumerable<JObject> ImagesOf(DataStore store, string field, string value)
        {
            return string.IsNullOrEmpty(value)
                ? Enumerable.Empty<JObject>()
                : store.Load("signImages").OfType<JObject>().Where(o => DataStore.Text(o, field) == value);
        }

        private static string UserNameOfToken(DataStore store, string token)
        {
            JObject item = string.IsNullOrEmpty(token) ? null : store.Find("tokens", "accessToken", token);
            return item == null ? null : DataStore.Text(item, "userName");
        }
    }
}
