// Stand-in for the bidding platform's web server: what the general file maker (181) reports.
using System;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// setUserActivity: keeps the account and the way it uses the tool (activityType 01 started
    /// from the platform, 00 offline) with the time in userActivities. getTenderProjectInfos: the
    /// project's variables (the data item ids and their values) of the tenderProjectInfos record of
    /// the tenderNoNumber asked for; getChangeBulletinInfoOfBiddingManager: the changeBulletinInfos
    /// record of the changeBulletinId. applyChangeBulletin: a new fileRelationId for the change
    /// bulletin's upload, kept on its record; confirmChangeBulletinComplete: the uploaded file (the
    /// files record of that fileRelationId) confirmed: the record's sourceFileName and fileId, and
    /// auditStatus 00 (to be audited); refused without an uploaded file.
    /// </summary>
    public static class GeneralFileMakerHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request =>
            {
                server.Store.Add("userActivities", new JObject
                {
                    ["userName"] = request.Param("userName"),
                    ["activityType"] = request.Param("activityType"),
                    ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                return Reply.Ok(null);
            }, "setUserActivity");

            server.Register(request =>
            {
                JObject project = server.Store.Find("tenderProjectInfos", "tenderNoNumber", request.Param("tenderNoNumber"));
                return project == null ? Reply.Fail("1", "项目不存在") : Reply.Ok(project);
            }, "getTenderProjectInfos");

            server.Register(request =>
            {
                JObject change = server.Store.Find("changeBulletinInfos", "changeBulletinId", request.Param("changeBulletinId"));
                return change == null ? Reply.Fail("1", "变更公告不存在") : Reply.Ok(change);
            }, "getChangeBulletinInfoOfBiddingManager");

            server.Register(request =>
            {
                if (server.Store.Find("changeBulletinInfos", "changeBulletinId", request.Param("changeBulletinId")) == null)
                {
                    return Reply.Fail("1", "变更公告不存在");
                }
                string fileRelationId = Guid.NewGuid().ToString("N");
                server.Store.Update("changeBulletinInfos", records =>
                {
                    foreach (JObject record in records)
                    {
                        if (DataStore.Text(record, "changeBulletinId") == request.Param("changeBulletinId"))
                        {
                            record["fileRelationId"] = fileRelationId;
                        }
                    }
                });
                return Reply.Ok(fileRelationId);
            }, "applyChangeBulletin");

            server.Register(request =>
            {
                JObject file = server.Store.Find("files", "fileRelationId", request.Param("fileRelationId"));
                if (file == null)
                {
                    return Reply.Fail("1", "文件未上传");
                }
                server.Store.Update("changeBulletinInfos", records =>
                {
                    foreach (JObject record in records)
                    {
                        if (DataStore.Text(record, "changeBulletinId") == request.Param("changeBulletinId"))
                        {
                            record["sourceFileName"] = request.Param("sourceFileName");
                            record["fileId"] = DataStore.Text(file, "fileId");
                            record["auditStatus"] = "00";
                        }
                    }
                });
                return Reply.Ok(null);
            }, "confirmChangeBulletinComplete");
        }
    }
}
