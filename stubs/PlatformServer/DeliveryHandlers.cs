// Stand-in for the bidding platform's web server: delivering and withdrawing a bid (the bid service,
// bidUrl: bidApply, confirmBidComplete, withdrawBid; the receipt service, tenderBidReceipt:
// getNewBidRecordInfo, getBidRecordInfoList; the bid-file upload, uploadBidFileUrl; the bid-response
// service, bidResponseServiceUrl: listTenderBidResponse).
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// bidApply (stageId, tenderNoNumber, bidType, biddingFileChangedTime): a new fileId for the bid file,
    /// kept as a bidApplies record {userName, stageId, tenderNoNumber, bidType, fileId}; refused without the
    /// bidding document's version. The file comes by block upload (uploadBidFileUrl, the protocol of
    /// FileHandlers) with fileRelationId = that fileId. confirmBidComplete (fileRelationId): refused until the
    /// file of the application is uploaded; then a receipt PDF is made and a bidRecords record
    /// {userName, tenderNoNumber, stageId, bidType, receiptType "00", oprateTime, fileSize, downUrl} is added;
    /// answers downUrl (the receipt, a files record of fileType bidReceipt). withdrawBid: refused unless the latest record of the stage is a bid;
    /// adds a record of receiptType "01" with its receipt. getNewBidRecordInfo answers the latest record of
    /// the user's stage, getBidRecordInfoList all of them, newest first. listTenderBidResponse (tenderNoNumber):
    /// data is the project's packs (packInfoList of its projects record), each with its bidFileList
    /// [{bidType, bidStatus, bidTime}]: as stored, and for each bid type the user has records of in the
    /// pack's stage, the latest one's status ("01" bid, "02" withdrawn).
    /// </summary>
    public static class DeliveryHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user =>
            {
                if (string.IsNullOrEmpty(request.Param("biddingFileChangedTime"))) return Reply.Fail("1", "缺少招标文件版本");
                string fileId = Guid.NewGuid().ToString("N");
                JObject apply = Stage(request, user);
                apply["fileId"] = fileId;
                store.Add("bidApplies", apply);
                return Reply.Ok(new JObject { ["fileId"] = fileId });
            }), "bidApply");

            server.Register(request => AsUser(store, request, user =>
            {
                string fileId = request.Param("fileRelationId");
                JObject apply = store.Load("bidApplies").OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "fileId") == fileId && fileId != "");
                if (apply == null) return Reply.Fail("1", "没有投标申请");
                JObject file = store.Load("files").OfType<JObject>().LastOrDefault(o => DataStore.Text(o, "fileRelationId") == fileId);
                if (file == null) return Reply.Fail("1", "投标文件未上传");
                JObject record = AddRecord(server, request, user, "00", DataStore.Text(file, "fileSize"));
                return Reply.Ok(new JObject { ["downUrl"] = record["downUrl"] });
            }), "confirmBidComplete");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject latest = Records(store, request, user).FirstOrDefault();
                if (latest == null || DataStore.Text(latest, "receiptType") != "00") return Reply.Fail("1", "未投标，不能撤标");
                JObject record = AddRecord(server, request, user, "01", "");
                return Reply.Ok(new JObject { ["downUrl"] = record["downUrl"] });
            }), "withdrawBid");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject latest = Records(store, request, user).FirstOrDefault();
                return latest == null ? Reply.Fail("1", "没有投标记录") : Reply.Ok(latest);
            }), "getNewBidRecordInfo");

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(Records(store, request, user)))), "getBidRecordInfoList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject project = store.Find("projects", "tenderNoNumber", request.Param("tenderNoNumber"));
                if (project == null) return Reply.Fail("1", "项目不存在");
                JArray records = store.Load("bidRecords");
                JArray packs = new JArray();
                foreach (JObject pack in (project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().Select(p => (JObject)p.DeepClone()))
                {
                    JArray files = pack["bidFileList"] as JArray ?? new JArray();
                    foreach (JObject latest in records.OfType<JObject>()
                        .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && DataStore.Text(o, "stageId") == DataStore.Text(pack, "stageId"))
                        .GroupBy(o => DataStore.Text(o, "bidType")).Select(g => g.Last()))
                    {
                        foreach (JObject old in files.OfType<JObject>().Where(f => DataStore.Text(f, "bidType") == DataStore.Text(latest, "bidType")).ToList()) old.Remove();
                        files.Add(new JObject { ["bidType"] = latest["bidType"], ["bidStatus"] = DataStore.Text(latest, "receiptType") == "00" ? "01" : "02", ["bidTime"] = latest["oprateTime"] });
                    }
                    pack["bidFileList"] = files;
                    packs.Add(pack);
                }
                return Reply.Ok(packs);
            }), "listTenderBidResponse");

            // getBidFileApply (tenderNoNumber, stageId; 070's GetBidFileUrl for 215's FrmBidFileDecrypt):
            // data.downUrl, the download of the bid file the user last uploaded for the stage (the file of
            // its latest bidApplies record); refused when none is uploaded.
            server.Register(request => AsUser(store, request, user =>
            {
                JObject file = store.Load("bidApplies").OfType<JObject>().Reverse()
                    .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && DataStore.Text(o, "stageId") == request.Param("stageId"))
                    .Select(o => store.Load("files").OfType<JObject>().LastOrDefault(f => DataStore.Text(f, "fileRelationId") == DataStore.Text(o, "fileId")))
                    .FirstOrDefault(f => f != null);
                return file == null ? Reply.Fail("1", "没有投标文件") : Reply.Ok(new JObject { ["downUrl"] = server.BaseUrl + "download?fileId=" + DataStore.Text(file, "fileId") });
            }), "getBidFileApply");
        }

        private static JObject Stage(Request request, string user)
        {
            return new JObject
            {
                ["userName"] = user, ["tenderNoNumber"] = request.Param("tenderNoNumber"), ["stageId"] = request.Param("stageId"), ["bidType"] = request.Param("bidType")
            };
        }

        /// <summary>
        /// The user's records of the stage (and bid type, where the request names one), newest first.
        /// </summary>
        private static JObject[] Records(DataStore store, Request request, string user)
        {
            string bidType = request.Param("bidType");
            return store.Load("bidRecords").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")
                    && DataStore.Text(o, "stageId") == request.Param("stageId") && (bidType == "" || DataStore.Text(o, "bidType") == bidType))
                .Reverse().ToArray();
        }

        private static JObject AddRecord(Server server, Request request, string user, string receiptType, string fileSize)
        {
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string fileId = Guid.NewGuid().ToString("N");
            string text = (receiptType == "00" ? "Bid receipt" : "Withdrawal receipt") + " " + request.Param("tenderNoNumber") + " " + request.Param("stageId") + " " + user + " " + time;
            byte[] receipt = Pdf(text);
            File.WriteAllBytes(Path.Combine(server.Store.FilesFolder, fileId), receipt);
            string md5;
            using (System.Security.Cryptography.MD5 hash = System.Security.Cryptography.MD5.Create())
            {
                md5 = string.Concat(hash.ComputeHash(receipt).Select(b => b.ToString("X2")));
            }
            server.Store.Add("files", new JObject { ["fileId"] = fileId, ["fileType"] = "bidReceipt", ["fileMD5"] = md5, ["fileSize"] = receipt.Length.ToString() });
            JObject record = Stage(request, user);
            record["receiptType"] = receiptType;
            record["oprateTime"] = time;
            record["fileSize"] = fileSize;
            record["downUrl"] = server.BaseUrl + "download?fileId=" + fileId;
            server.Store.Add("bidRecords", record);
            return record;
        }

        /// <summary>
        /// A one-page PDF holding one line of text.
        /// </summary>
        private static byte[] Pdf(string text)
        {
            string content = "BT /F1 12 Tf 50 780 Td (" + text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            int[] offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static Reply AsUser(DataStore store, Request request, Func<string, Reply> answer)
        {
            JObject token = store.Find("tokens", "accessToken", request.Token);
            return token == null ? Reply.Fail("1000", "登录已失效") : answer(DataStore.Text(token, "userName"));
        }
    }
}
