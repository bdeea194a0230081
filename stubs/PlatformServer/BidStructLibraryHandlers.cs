// Stand-in for the bidding platform's web server: the older cloud library requests of 114's
// BidQualificationService that 209's 营业执照 and 财务状况 editors list through (引用 in cloud mode).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// getBusinessLicense and getFinanceList (searchWord in any text field, page of pageSize) answer the
    /// cloud library's business licences (libBusinessLicenses) and finance reports (libFinancialReports),
    /// the collections BidLibraryHandlers keeps, as data.businessLicenseList / data.financeList with the
    /// count of all matching records in the header's size.
    /// </summary>
    public static class BidStructLibraryHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request => List(server.Store, "libBusinessLicenses", "businessLicenseList", request), "getBusinessLicense");
            server.Register(request => List(server.Store, "libFinancialReports", "financeList", request), "getFinanceList");
        }

        private static Reply List(DataStore store, string collection, string key, Request request)
        {
            string searchWord = request.Param("searchWord");
            var records = store.Load(collection).OfType<JObject>()
                .Where(o => searchWord == "" || o.Properties().Any(p => p.Value.Type == JTokenType.String && ((string)p.Value).Contains(searchWord)))
                .ToList();
            int pageSize, page;
            if (!int.TryParse(request.Param("pageSize"), out pageSize) || pageSize <= 0) pageSize = Math.Max(records.Count, 1);
            if (!int.TryParse(request.Param("page"), out page) || page <= 0) page = 1;
            return Reply.Envelope("0", "", records.Count.ToString(), new JObject { [key] = new JArray(records.Skip((page - 1) * pageSize).Take(pageSize)) });
        }
    }
}
