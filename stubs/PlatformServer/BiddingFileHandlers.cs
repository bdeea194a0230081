// Stand-in for the bidding platform's web server: bidding documents of the packs (download
// application), and the document fee and bid-service fee of the pay service.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// The fields of a pack record (projects' packInfoList; a project without packs stands for its
    /// own): biddingFileId / preBiddingFileId, the files record of its bidding (prequalification)
    /// document; isSaleDocfee "01" when the document is sold, docFee, bidDocPayStatus (00 unpaid,
    /// 01 paid, 04 being checked) and bidDocFeeOrderNo; bidServiceFee, bidServicePayStatus and
    /// bidServiceFeeOrderNo for the bid-service fee. stageType "00" reads the pre* fields.
    /// getBiddingFileApplyNew: data.downUrl, the download of the document of the packs of stageIds;
    /// a sold document that is not paid is refused ("1", 未购买...), as is a pack without document.
    /// getBidDocPayInfoList / getProjectBidServicePayInfo: the fee of each pack of stageIds.
    /// getPayModeInfoList (OrderHandlers): with feeType, data.payModeInfoList, the payModes records.
    /// createBidDocPayOrder / createBidServicePayOrder: data.orderNo, a new order number kept on the
    /// packs (or the one given, to pay again); bidDocPay / bidServiceFeePay are the outside pay
    /// service's pages: they only name the order. Payment is the pay service's: the paid status
    /// changes only in the data.
    /// </summary>
    public static class BiddingFileHandlers
    {
        public static void Register(Server server)
        {
            DataStore store = server.Store;

            server.Register(request =>
            {
                JObject project;
                List<JObject> packs = Packs(store, request, out project);
                if (project == null) return Reply.Fail("1", "项目不存在");
                if (packs.Count == 0) return Reply.Fail("1", "标段不存在");
                bool pre = request.Param("stageType") == "00";
                foreach (JObject pack in packs)
                {
                    if (DataStore.Text(pack, pre ? "preIsSaleDocfee" : "isSaleDocfee") == "01"
                        && DataStore.Text(pack, pre ? "preBidDocPayStatus" : "bidDocPayStatus") != "01")
                        return Reply.Fail("1", "未购买" + (pre ? "资格预审" : "招标") + "文件，不能下载！");
                }
                string fileId = DataStore.Text(packs[0], pre ? "preBiddingFileId" : "biddingFileId");
                if (string.IsNullOrEmpty(fileId) || store.Find("files", "fileId", fileId) == null)
                    return Reply.Fail("1", (pre ? "资格预审" : "招标") + "文件尚未发布！");
                return Reply.Ok(new JObject { ["downUrl"] = server.BaseUrl + "download?fileId=" + fileId });
            }, "getBiddingFileApplyNew");

            server.Register(request => Fees(store, request, "bidDocPayInfoList", "isSaleDocfee", "docFee", "bidDocPayStatus", "bidDocFeeOrderNo"),
                "getBidDocPayInfoList");
            server.Register(request => Fees(store, request, "bidServicePayInfoList", "isSaleBidServicefee", "bidServiceFee", "bidServicePayStatus", "bidServiceFeeOrderNo"),
                "getProjectBidServicePayInfo");

            server.Register(request => CreateOrder(store, request, "bidDocFeeOrderNo"), "createBidDocPayOrder");
            server.Register(request => CreateOrder(store, request, "bidServiceFeeOrderNo"), "createBidServicePayOrder");

            server.Register(request => new Reply
            {
                ContentType = "text/html;charset=utf-8",
                Body = System.Text.Encoding.UTF8.GetBytes("<html><body>订单 " + System.Net.WebUtility.HtmlEncode(request.Param("orderNo")) + " 待支付（支付服务不在本机）</body></html>")
            }, "bidDocPay", "bidServiceFeePay");
        }

        /// <summary>
        /// The packs of the project (tenderNo, tenderNoNumber) whose stageId (preStageId for stageType
        /// 00) is in the comma list stageIds; a project without packs is its own only pack.
        /// </summary>
        private static List<JObject> Packs(DataStore store, Request request, out JObject project)
        {
            string tenderNo = request.Param("tenderNo");
            string tenderNoNumber = request.Param("tenderNoNumber");
            project = store.Load("projects").OfType<JObject>().FirstOrDefault(o =>
                (tenderNo == "" || DataStore.Text(o, "tenderNo") == tenderNo) && (tenderNoNumber == "" || DataStore.Text(o, "tenderNoNumber") == tenderNoNumber));
            if (project == null) return new List<JObject>();
            string stageField = request.Param("stageType") == "00" ? "preStageId" : "stageId";
            string[] stageIds = request.Param("stageIds").Split(',').Select(s => s.Trim()).Where(s => s != "").ToArray();
            List<JObject> packs = (project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            if (packs.Count == 0) packs.Add(project);
            return packs.Where(p => stageIds.Length == 0 || stageIds.Contains(DataStore.Text(p, stageField))).ToList();
        }

        private static Reply Fees(DataStore store, Request request, string listName, string saleField, string feeField, string statusField, string orderField)
        {
            JObject project;
            List<JObject> packs = Packs(store, request, out project);
            if (project == null) return Reply.Fail("1", "项目不存在");
            string prefix = request.Param("stageType") == "00" ? "pre" : "";
            JArray list = new JArray();
            foreach (JObject pack in packs.Where(p => DataStore.Text(p, Field(prefix, saleField)) == "01"))
            {
                string status = DataStore.Text(pack, Field(prefix, statusField)) ?? "00";
                list.Add(new JObject
                {
                    ["tenderNo"] = project["tenderNo"], ["tenderName"] = project["tenderName"], ["bulletinId"] = project["bulletinId"],
                    ["packCode"] = pack["packCode"], ["packName"] = pack["packName"], ["stageId"] = pack[Field(prefix, "stageId")],
                    ["amount"] = pack[Field(prefix, feeField)], ["orderNo"] = pack[Field(prefix, orderField)],
                    ["payStatus"] = status == "01" ? "01" : "00", ["auditStatus"] = status
                });
            }
            return Reply.Ok(new JObject { [listName] = list, ["maximumLimit"] = "" });
        }

        private static Reply CreateOrder(DataStore store, Request request, string orderField)
        {
            string orderNo = request.Param("orderNo");
            if (orderNo == "") orderNo = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1000, 9999);
            string field = Field(request.Param("stageType") == "00" ? "pre" : "", orderField);
            string tenderNo = request.Param("tenderNo");
            string tenderNoNumber = request.Param("tenderNoNumber");
            string stageField = request.Param("stageType") == "00" ? "preStageId" : "stageId";
            string[] stageIds = request.Param("stageIds").Split(',').Select(s => s.Trim()).Where(s => s != "").ToArray();
            bool found = false;
            store.Update("projects", items =>
            {
                JObject project = items.OfType<JObject>().FirstOrDefault(o =>
                    DataStore.Text(o, "tenderNo") == tenderNo && (tenderNoNumber == "" || DataStore.Text(o, "tenderNoNumber") == tenderNoNumber));
                if (project == null) return;
                List<JObject> packs = (project["packInfoList"] as JArray ?? new JArray()).OfType<JObject>().ToList();
                if (packs.Count == 0) packs.Add(project);
                foreach (JObject pack in packs.Where(p => stageIds.Contains(DataStore.Text(p, stageField))))
                {
                    pack[field] = orderNo;
                    found = true;
                }
            });
            return found ? Reply.Ok(new JObject { ["orderNo"] = orderNo }) : Reply.Fail("1", "标段不存在");
        }

        /// <summary>
        /// "isSaleDocfee" with prefix "pre" is "preIsSaleDocfee".
        /// </summary>
        private static string Field(string prefix, string name)
        {
            return prefix == "" ? name : prefix + char.ToUpperInvariant(name[0]) + name.Substring(1);
        }
    }
}
