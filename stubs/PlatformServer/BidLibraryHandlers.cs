// Stand-in for the bidding platform's web server: the cloud qualification library that 162's
// BidLibraryCloudController talks to (the library in cloud mode, QuaLocation "01").
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Six kinds of records, each a collection of the data folder holding the records in the client's
    /// JSON form, with their id, articleType (the chapter type) and fileRelationId:
    /// business licences (libBusinessLicenses), performance (libAchievements), bidder basic
    /// information (libBidderInfos), certificates (libCertificates), project leaders (libPeople) and
    /// finance reports (libFinancialReports). For each kind: add (the JSON body, with articleType;
    /// a known id replaces its record, else a new id) answers the record's id, the file relation id
    /// its attachments are uploaded under; confirm (fileRelationId) marks the record confirmed and
    /// answers ret "1" for an unknown one; list (articleType, searchWord in any text field, page
    /// pageNo of pageSize) answers {records, total, size, current, pages}; find (id) answers the
    /// record; delete (id) removes it. The library has no log-in of its own, so the token is not asked.
    /// </summary>
    public static class BidLibraryHandlers
    {
        // collection, add, confirm, list, find, delete
        private static readonly string[][] Kinds =
        {
            new[] { "libBusinessLicenses", "addOrUpdateBusinessLicense", "businessLicenseFeeFile", "businessLicenseList", "findBusinessLicenseInfo", "deleteBusinessLicense" },
            new[] { "libAchievements", "addOrUpdateAchievement", "achievementFeeFile", "achievementList", "findAchievementInfo", "deleteChievement" },
            new[] { "libBidderInfos", "addOrUpdateBidderInfo", "bidderFeeFile", "bidderInfoList", "findBidderInfo", "deleteBidder" },
            new[] { "libCertificates", "addOrUpdateCertificate", "certificateFeeFile", "certificateList", "findCertificateInfo", "deleteCertificate" },
            new[] { "libPeople", "addOrUpdatePeople", "peopleFeeFile", "peopleList", "findPeopleInfo", "deleteChargePeople" },
            new[] { "libFinancialReports", "addOrUpdateFinancialReports", "financialReportsFeeFile", "financialReportsList", "findFinancialReportsInfo", "deleteFinancialReports" },
        };

        public static void Register(Server server)
        {
            DataStore store = server.Store;
            foreach (string[] kind in Kinds)
            {
                string collection = kind[0];
                server.Register(request => Add(store, collection, request), kind[1]);
                server.Register(request => Confirm(store, collection, request), kind[2]);
                server.Register(request => List(store, collection, request), kind[3]);
                server.Register(request =>
                {
                    JObject record = store.Find(collection, "id", request.Param("id"));
                    return record == null ? Reply.Fail("1", "记录不存在") : Reply.Ok(record);
                }, kind[4]);
                server.Register(request =>
                {
                    bool found = false;
                    store.Update(collection, items =>
                    {
                        JToken record = items.FirstOrDefault(o => DataStore.Text((JObject)o, "id") == request.Param("id"));
                        found = record != null;
                        if (found) record.Remove();
                    });
                    return found ? Reply.Ok(null) : Reply.Fail("1", "记录不存在");
                }, kind[5]);
            }
        }

        private static Reply Add(DataStore store, string collection, Request request)
        {
            string text = Encoding.UTF8.GetString(request.Body).Trim();
            JObject record = text.StartsWith("{") ? JObject.Parse(text) : new JObject();
            record.Remove("accessToken");
            string id = DataStore.Text(record, "id");
            store.Update(collection, items =>
            {
                JToken old = string.IsNullOrEmpty(id) ? null : items.FirstOrDefault(o => DataStore.Text((JObject)o, "id") == id);
                if (old == null)
                {
                    id = Guid.NewGuid().ToString("N");
                }
                else
                {
                    old.Remove();
                }
                record["id"] = id;
                record["fileRelationId"] = id;
                record["confirmed"] = false;
                items.Add(record);
            });
            return Reply.Ok(id);
        }

        private static Reply Confirm(DataStore store, string collection, Request request)
        {
            bool found = false;
            store.Update(collection, items =>
            {
                JObject record = items.OfType<JObject>().FirstOrDefault(o => DataStore.Text(o, "fileRelationId") == request.Param("fileRelationId"));
                found = record != null;
                if (found) record["confirmed"] = true;
            });
            return found ? Reply.Ok(null) : Reply.Fail("1", "记录不存在");
        }

        private static Reply List(DataStore store, string collection, Request request)
        {
            string articleType = request.Param("articleType");
            string searchWord = request.Param("searchWord");
            var records = store.Load(collection).OfType<JObject>()
                .Where(o => articleType == "" || DataStore.Text(o, "articleType") == articleType)
                .Where(o => searchWord == "" || o.Properties().Any(p => p.Value.Type == JTokenType.String && ((string)p.Value).Contains(searchWord)))
                .ToList();
            int pageSize, pageNo;
            if (!int.TryParse(request.Param("pageSize"), out pageSize) || pageSize <= 0) pageSize = Math.Max(records.Count, 1);
            if (!int.TryParse(request.Param("pageNo"), out pageNo) || pageNo <= 0) pageNo = 1;
            return Reply.Ok(new JObject
            {
                ["records"] = new JArray(records.Skip((pageNo - 1) * pageSize).Take(pageSize)),
                ["total"] = records.Count.ToString(),
                ["size"] = pageSize.ToString(),
                ["current"] = pageNo.ToString(),
                ["pages"] = ((records.Count + pageSize - 1) / pageSize).ToString()
            });
        }
    }
}
