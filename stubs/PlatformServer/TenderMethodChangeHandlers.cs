// Stand-in for the bidding platform's web server: tender-method changes confirmed or refused by a supplier
// (tenderMethodChangeUrl).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// tenderMethodChanges records are the packs of a project whose tender method changes, one per supplier
    /// (userName, tenderNoNumber, stageId, packCode, packName, tenderMethodChangeOperate: empty or 00 open,
    /// 01 agreed, 02 refused, operateTime, fileRelationId).
    /// querySupplierConfirmChangeList (tenderNoNumber): the user's records of the project.
    /// applysupplierConfirmChange (stageId): an attachmentRelationId for the confirmation letter's upload.
    /// confirmChangeComplete (stageId, fileRelationId, operate 01): agreed, once a file of that relation id
    /// was uploaded. supplierConfirmChangeTenderException (stageId, operate 02): refused, the bid withdrawn;
    /// the answer's downUrl is the withdrawal receipt written to the file store.
    /// </summary>
    public static class TenderMethodChangeHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request => AsUser(store, request, user => Reply.Ok(new JArray(Changes(store, user, request)))),
                "querySupplierConfirmChangeList");

            server.Register(request => AsUser(store, request, user =>
            {
                JObject change = Open(store, user, request);
                return change == null ? Reply.Fail("1", "没有待确认的变更") : Reply.Ok(new JObject { ["attachmentRelationId"] = Guid.NewGuid().ToString("N") });
            }), "applysupplierConfirmChange");

            server.Register(request => AsUser(store, request, user =>
            {
                string relationId = request.Param("fileRelationId");
                if (store.Load("files").OfType<JObject>().All(o => DataStore.Text(o, "fileRelationId") != relationId))
                    return Reply.Fail("1", "确认函未上传");
                return Operate(store, user, request, "01", relationId) ? Reply.Ok(null) : Reply.Fail("1", "没有待确认的变更");
            }), "confirmChangeComplete");

            server.Register(request => AsUser(store, request, user =>
            {
                if (!Operate(store, user, request, "02", null))
                    return Reply.Fail("1", "没有待确认的变更");
                string fileId = "receipt-" + Guid.NewGuid().ToString("N");
                byte[] receipt = Receipt(string.Format("Bid withdrawn: tender {0}, stage {1}, supplier {2}, {3:yyyy-MM-dd HH:mm:ss}",
                    request.Param("tenderNoNumber"), request.Param("stageId"), user, DateTime.Now));
                Directory.CreateDirectory(store.FilesFolder);
                File.WriteAllBytes(Path.Combine(store.FilesFolder, fileId), receipt);
                using (MD5 md5 = MD5.Create())
                    store.Add("files", new JObject
                    {
                        ["fileId"] = fileId, ["fileName"] = "BidReceipt.pdf", ["fileSize"] = receipt.Length.ToString(),
                        ["fileMD5"] = BitConverter.ToString(md5.ComputeHash(receipt)).Replace("-", "").ToLower()
                    });
                return Reply.Ok(new JObject { ["downUrl"] = server.BaseUrl + "download?fileId=" + fileId });
            }), "supplierConfirmChangeTenderException");
        }

        private static JObject[] Changes(DataStore store, string user, Request request)
        {
            return store.Load("tenderMethodChanges").OfType<JObject>()
                .Where(o => DataStore.Text(o, "userName") == user && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber")).ToArray();
        }

        private static JObject Open(DataStore store, string user, Request request)
        {
            return Changes(store, user, request).FirstOrDefault(o => DataStore.Text(o, "stageId") == request.Param("stageId")
                && (string.IsNullOrEmpty(DataStore.Text(o, "tenderMethodChangeOperate")) || DataStore.Text(o, "tenderMethodChangeOperate") == "00"));
        }

        private static bool Operate(DataStore store, string user, Request request, string operate, string relationId)
        {
            bool found = false;
            store.Update("tenderMethodChanges", items =>
            {
                foreach (JObject o in items.OfType<JObject>().Where(o => DataStore.Text(o, "userName") == user
                    && DataStore.Text(o, "tenderNoNumber") == request.Param("tenderNoNumber") && DataStore.Text(o, "stageId") == request.Param("stageId")
                    && (string.IsNullOrEmpty(DataStore.Text(o, "tenderMethodChangeOperate")) || DataStore.Text(o, "tenderMethodChangeOperate") == "00")))
                {
                    o["tenderMethodChangeOperate"] = operate;
                    o["operateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    if (relationId != null) o["fileRelationId"] = relationId;
                    found = true;
                }
            });
            return found;
        }

        /// <summary>
        /// A one-page PDF with the line of text.
        /// </summary>
        private static byte[] Receipt(string line)
        {
            string content = "BT /F1 12 Tf 50 780 Td (" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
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
