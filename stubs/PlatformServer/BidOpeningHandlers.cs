// Stand-in for the bidding platform's web server: the supplier's side of the bid opening.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Requests carry the access token of a log-in (tokens); an unknown token answers "1000".
    /// bidOpenings records are one pack stage's opening as the token's user sees it: {"userName",
    /// "stageId", "packCode", "openStageType" (default "00"), "openMeetingStatus", "signStatus",
    /// "decryptionStartStatus", "decryptionStatus", "bidOpeningStatus", "enterOpenRoomStatus",
    /// "bidOpeningTime", "bidOpeningSignDeadLine", "packChildStatusList": [{"bidType", "encMethod",
    /// "certType", "encCertId", "decryptionStatus", "failReason"}], "bidEnvelopeList": [{"bidType",
    /// "bidEnvelopeXml"}], "signInfo"}. The host's work (opening the meeting, starting decryption,
    /// ending the opening) is a change of those fields in the data, as a try or a test makes it.
    /// getPacksBidOpeningStatus: the user's openings of the comma list stageIds and openStageType;
    /// enterBidOpening: their room fields; bidOpeningApply: ret "0" once the host has started
    /// decryption, else a refusal; getBidEnvelope: the envelopes of bidType;
    /// submmitBidOpeningEnvelope: the server's decryption: each file the decryption envelope names
    /// (files/&lt;fileID&gt;, encrypted as the software key does it: AES-256-CBC, key the SHA-256 of the
    /// decryption key, IV first) is decrypted and checked against oriFileMd5; the volume's
    /// decryptionStatus becomes "01" (the plain file is kept as files/&lt;fileID&gt;.dec) or "02" with
    /// failReason, and the pack's "01" once every volume is; bidOpeningBatchPacksSign: signStatus
    /// "01" and the sign form as signInfo for each of stageIds; getBidOpeningSignInfo: that signInfo;
    /// getBidOpeningNoticeList: the bidOpeningNotices records ({"stageId", "sender", "sendTime",
    /// "noticeContents"}) of stageId sent after lastTime; sendBidOpeningMessage: the user's message
    /// (noticeContents) as such a record for each of stageIds; submitCAInOutStatus: kept as caStatus.
    /// bidOpeningResults records are a pack stage's result as the platform publishes it ({"stageId",
    /// "openStageType", "allSupplierBidPriceList": the result table's XML (bidOpeningResult),
    /// "maxLimitPrice"}): getAllSupplierBidPriceList answers the table ("1" while there is none),
    /// getMaxLimitPrice the limit price ("0" for none).
    /// </summary>
    public static class BidOpeningHandlers
    {
        private static readonly string[] StatusFields = { "packCode", "stageId", "openMeetingStatus", "bidOpeningStatus", "oneKeyOpenBidDate",
            "signStatus", "decryptionStartStatus", "decryptionStatus", "isPublicSing", "packChildStatusList" };

        private static readonly string[] RoomFields = { "stageId", "enterOpenRoomStatus", "bidOpeningTime", "bidOpeningSignDeadLine", "bidOpeningDeadLine",
            "bidOpeningRoom", "bidOpeningAgendaUrl", "extendType", "bidOpeningLiveCameraUrl", "bidOpeningLiveDesktopUrl" };

        private static readonly string[] SignFields = { "organizationName", "legalAgent", "telephoneNumber", "post", "remark", "caType", "email" };

        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["packBidOpeningStatusInfoList"] = new JArray(Openings(store, user, request).Select(o => Pick(o, StatusFields)))
            })), "getPacksBidOpeningStatus");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JObject
            {
                ["packBidOpeningRoomInfoList"] = new JArray(Openings(store, user, request).Select(o => Pick(o, RoomFields)))
            })), "enterBidOpening");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject opening = Openings(store, user, request).FirstOrDefault();
                if (opening == null) return Reply.Fail("1", "开标信息不存在");
                return DataStore.Text(opening, "decryptionStartStatus") == "01" ? Reply.Ok(null) : Reply.Fail("1", "主持人尚未开启解密");
            }), "bidOpeningApply");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject opening = Openings(store, user, request).FirstOrDefault();
                JArray envelopes = opening == null ? new JArray() : new JArray(((opening["bidEnvelopeList"] as JArray) ?? new JArray())
                    .OfType<JObject>().Where(o => DataStore.Text(o, "bidType") == request.Param("bidType")));
                return Reply.Ok(new JObject { ["bidEnvelopeList"] = envelopes });
            }), "getBidEnvelope");

            server.Register(request => AsUser(store, request, user =>
            {
                string failReason = Decrypt(store, request.Param("bidOpeningEnvelope"));
                bool found = false;
                Change(store, user, request, opening =>
                {
                    JObject volume = ((opening["packChildStatusList"] as JArray) ?? new JArray()).OfType<JObject>()
                        .FirstOrDefault(o => DataStore.Text(o, "bidType") == request.Param("bidType"));
                    if (volume == null) return;
                    found = true;
                    volume["decryptionStatus"] = failReason == null ? "01" : "02";
                    volume["failReason"] = failReason ?? "";
                    bool allDecrypted = ((JArray)opening["packChildStatusList"]).OfType<JObject>().All(o => DataStore.Text(o, "decryptionStatus") == "01");
                    opening["decryptionStatus"] = allDecrypted ? "01" : failReason == null ? "00" : "02";
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "开标信息不存在");
            }), "submmitBidOpeningEnvelope");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject signInfo = new JObject();
                foreach (string field in SignFields) signInfo[field] = request.Param(field);
                bool found = false;
                Change(store, user, request, opening =>
                {
                    found = true;
                    opening["signStatus"] = "01";
                    opening["signInfo"] = signInfo.DeepClone();
                });
                return found ? Reply.Ok(null) : Reply.Fail("1", "开标信息不存在");
            }), "bidOpeningBatchPacksSign");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject opening = Openings(store, user, request).FirstOrDefault();
                JObject signInfo = opening == null ? null : opening["signInfo"] as JObject;
                return signInfo == null ? Reply.Fail("1", "未签到") : Reply.Ok(new JObject { ["bidOpeningSignInfo"] = signInfo });
            }), "getBidOpeningSignInfo");

            server.Register(request => AsUser(store, request, user =>
            {
                string lastTime = request.Param("lastTime");
                return Reply.Ok(new JObject
                {
                    ["bidOpeningNoticeInfoList"] = new JArray(store.Load("bidOpeningNotices").OfType<JObject>()
                        .Where(o => DataStore.Text(o, "stageId") == request.Param("stageId") && string.CompareOrdinal(DataStore.Text(o, "sendTime") ?? "", lastTime) > 0))
                });
            }), "getBidOpeningNoticeList");

            server.Register(request => AsUser(store, request, user =>
            {
                JArray notices = store.Load("bidOpeningNotices");
                string sendTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                foreach (string stageId in (request.Param("stageIds") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    notices.Add(new JObject { ["stageId"] = stageId, ["sender"] = user, ["sendTime"] = sendTime, ["noticeContents"] = request.Param("noticeContents") });
                }
                store.Save("bidOpeningNotices", notices);
                return Reply.Ok(null);
            }), "sendBidOpeningMessage");

            server.Register(request => AsUser(store, request, user =>
            {
                Change(store, user, request, opening => opening["caStatus"] = request.Param("caStatus"));
                return Reply.Ok(null);
            }), "submitCAInOutStatus");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject result = Result(store, request);
                return result == null ? Reply.Fail("1", "开标结果尚未公布")
                    : Reply.Ok(new JObject { ["allSupplierBidPriceList"] = (string)result["allSupplierBidPriceList"] ?? "" });
            }), "getAllSupplierBidPriceList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject result = Result(store, request);
                return Reply.Ok(new JObject { ["maxLimitPrice"] = result == null ? "0" : (string)result["maxLimitPrice"] ?? "0" });
            }), "getMaxLimitPrice");
        }

        /// <summary>
        /// The platform's result of the request's pack stage (and openStageType), or null.
        /// </summary>
        private static JObject Result(DataStore store, Request request)
        {
            return store.Load("bidOpeningResults").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "stageId") == request.Param("stageId")
                && (request.Param("openStageType") == "" || request.Param("openStageType") == (DataStore.Text(o, "openStageType") ?? "00")));
        }

        /// <summary>
        /// The user's openings of the request's stageIds (or stageId) and openStageType.
        /// </summary>
        private static JObject[] Openings(DataStore store, string user, Request request)
        {
            return store.Load("bidOpenings").OfType<JObject>().Where(o => Of(o, user, request)).ToArray();
        }

        private static void Change(DataStore store, string user, Request request, Action<JObject> change)
        {
            store.Update("bidOpenings", items =>
            {
                foreach (JObject opening in items.OfType<JObject>().Where(o => Of(o, user, request))) change(opening);
            });
        }

        private static bool Of(JObject opening, string user, Request request)
        {
            string stages = request.Param("stageIds") == "" ? request.Param("stageId") : request.Param("stageIds");
            string openStageType = DataStore.Text(opening, "openStageType") ?? "00";
            return DataStore.Text(opening, "userName") == user
                && stages.Split(',').Contains(DataStore.Text(opening, "stageId"))
                && (request.Param("openStageType") == "" || request.Param("openStageType") == openStageType);
        }

        /// <summary>
        /// Decrypts each file of a decryption envelope (DecEnvelop XML) with its decryption key and
        /// checks the result against oriFileMd5; null when all open, else the reason.
        /// </summary>
        private static string Decrypt(DataStore store, string envelope)
        {
            XElement[] files;
            try
            {
                files = XDocument.Parse(envelope).Descendants().Where(e => e.Name.LocalName == "decryptFileInfo").ToArray();
            }
            catch (Exception)
            {
                return "解密信封格式不正确";
            }
            if (files.Length == 0) return "解密信封中没有文件";
            foreach (XElement file in files)
            {
                string fileId = Value(file, "fileID");
                string encFile = Path.Combine(store.FilesFolder, Path.GetFileName(fileId));
                if (fileId == "" || !File.Exists(encFile)) return "投标文件不存在：" + fileId;
                byte[] plain = DecryptFile(encFile, Value(file, "decryptKey"));
                if (plain == null || !string.Equals(MD5Of(plain), Value(file, "oriFileMd5"), StringComparison.OrdinalIgnoreCase))
                {
                    return "投标文件解密失败：" + fileId;
                }
                File.WriteAllBytes(encFile + ".dec", plain);
            }
            return null;
        }

        private static string Value(XElement parent, string name)
        {
            XElement element = parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? "" : element.Value;
        }

        private static byte[] DecryptFile(string encFile, string key)
        {
            try
            {
                byte[] data = File.ReadAllBytes(encFile);
                if (data.Length < 16) return null;
                using (Aes aes = Aes.Create())
                using (SHA256 sha = SHA256.Create())
                {
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    }
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private static string MD5Of(byte[] bytes)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("X2")));
            }
        }

        private static JObject Pick(JObject item, string[] fields)
        {
            JObject picked = new JObject();
            foreach (string field in fields)
            {
                if (item[field] != null) picked[field] = item[field].DeepClone();
            }
            return picked;
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
