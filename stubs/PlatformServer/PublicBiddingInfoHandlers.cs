// Stand-in for the bidding platform's web server: the public bidding-information publisher's
// (235, through 194) project numbers; its project and notice packages come through the block
// upload (FileHandlers, UploadFileServlet).
using System;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getCTTenderProjectCode: a new tender project number, "E" + today (yyyyMMdd) + a running
    /// three-digit number kept in ctTenderProjectCodes ({tenderProjectCode, userName}); answers
    /// {"tenderProjectCode": ...}. getCTBidSectionCode (tenderProjectCode=): the project's next
    /// section number, tenderProjectCode + a running three-digit number; answers {"bidSectionCode": ...}.
    /// </summary>
    public static class PublicBiddingInfoHandlers
    {
        private static readonly object CodeLock = new object();

        public static void Register(Server server)
        {
            server.Register(request => TenderProjectCode(server.Store, request), "getCTTenderProjectCode");
            server.Register(request => BidSectionCode(server.Store, request), "getCTBidSectionCode");
        }

        private static Reply TenderProjectCode(DataStore store, Request request)
        {
            string code;
            lock (CodeLock)
            {
                string prefix = "E" + DateTime.Now.ToString("yyyyMMdd");
                int count = 0;
                foreach (JObject item in store.Load("ctTenderProjectCodes"))
                    if (DataStore.Text(item, "tenderProjectCode").StartsWith(prefix, StringComparison.Ordinal)) count++;
                code = prefix + (count + 1).ToString("000");
                store.Add("ctTenderProjectCodes", new JObject { ["tenderProjectCode"] = code, ["userName"] = request.Param("userName") });
            }
            return Reply.Ok(new JObject { ["tenderProjectCode"] = code });
        }

        private static Reply BidSectionCode(DataStore store, Request request)
        {
            string project = request.Param("tenderProjectCode");
            if (string.IsNullOrEmpty(project))
                return Reply.Fail("1", "缺少招标项目编号");
            string code;
            lock (CodeLock)
            {
                int count = 0;
                foreach (JObject item in store.Load("ctBidSectionCodes"))
                    if (DataStore.Text(item, "tenderProjectCode") == project) count++;
                code = project + (count + 1).ToString("000");
                store.Add("ctBidSectionCodes", new JObject { ["tenderProjectCode"] = project, ["bidSectionCode"] = code });
            }
            return Reply.Ok(new JObject { ["bidSectionCode"] = code });
        }
    }
}
