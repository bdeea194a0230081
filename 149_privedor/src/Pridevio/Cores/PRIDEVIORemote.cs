/*
 * Posts seal, authorization and statistics requests to a host read from configuration or an INI
 * file, under its "/utcbpc/" path. Each of the three RecdAuthTimeAtChk overloads puts its
 * arguments in a dictionary, serializes it to JSON and posts it synchronously, returning the
 * response text. AddStatisDetail starts a background thread that, under recordLock, copies its
 * arguments into the static fields recordDataJson and typeRecord and then calls RecordDataToSer.
 * RecordDataToSer reads those fields to build a form body, and its server result is only logged.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using Pridevio.Entities;
using PriveDor;

namespace Pridevio.Cores
{
    /// <summary>
    /// 描述: 用于远程授权请求
    /// </summary>
    public class PRIDEVIORemote
    {

        #region 内部字段

        /// <summary>
        /// 日志记录
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();

        /// <summary>
        /// Holds the record whose businessid, channelid, projectid and ordsn values RecordDataToSer
        /// sends; while it is null, an empty body is posted.
        /// </summary>
        internal static Dictionary<string, string> recordDataJson = null;
        /// <summary>
        /// Static hand-off to RecordDataToSer, which the thread starts with no arguments; each
        /// AddStatisDetail thread sets both fields and sends its record under recordLock.
        /// </summary>
        internal static byte typeRecord = (byte)0 ;

        /// <summary>
        /// Lets only one thread at a time set the shared fields and send, so no record is
        /// overwritten before it is posted.
        /// </summary>
        private static readonly object recordLock = new object();

        #endregion

        /// <summary>
        /// 请求URL
        /// </summary>
        private static string ReqUrl { 
            get {
                // The host name is read from the INI file only while the config value is null or
                // empty; after that the stored value is reused.
                if (string.IsNullOrEmpty(PridevioECfg.HostName)) {
                PridevioECfg.HostName = UTCFn.ReadUtcekaciIniValue("UTCHOST", "hostName");
                }
                // For a host name "HOST", this yields "HOST/utcbpc/", to which each method appends
                // its endpoint path.
                return (PridevioECfg.HostName + "/utcbpc/"); 
            } 
        }
 
        /// <summary>
        /// 远程授权检查
        /// </summary>
        /// <param name="ukeyId"></param>
        /// <param name="certDn"></param>
        /// <param name="sealData"></param>
        /// <param name="sealType"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        internal static string RecdAuthTimeAtChk(string ukeyId, string certDn, string sealData, string sealType, string itemCode)
        {
            // Any exception in serializing or posting returns "", so callers cannot tell a failure
            // from an empty response.
            try
            {
                Dictionary<string, object> dictInfo = new Dictionary<string, object>();
                dictInfo.Add("ukeyId", ukeyId);
                dictInfo.Add("certDn", certDn);
                dictInfo.Add("sealData", sealData);
                dictInfo.Add("sealType", sealType);
                dictInfo.Add("itemCode", itemCode);
                string jsonChk = UTCFn.SerializeToJson(dictInfo);
                return UTCFn.HttpPost(ReqUrl + "daemon/addCloudSeal", jsonChk, true);
            }
            catch { return ""; }
        }

        /// <summary>
        /// 远程印章
        /// </summary>
        /// <param name="ukeyId"></param>
        /// <param name="itemCode"></param>
        /// <param name="sealType"></param>
        /// <returns></returns>
        internal static string RecdAuthTimeAtChk(string ukeyId, string itemCode, int sealType = -1)
        {
            try
            {
                Dictionary<string, object> dictInfo = new Dictionary<string, object>();
                dictInfo.Add("ukeyId", ukeyId);
                dictInfo.Add("itemCode", itemCode);
                // -1 is the default that leaves sealType out of the request body entirely.
                if (sealType != -1)
                {
                    dictInfo.Add("sealType", sealType);
                }
                string jsonChk = UTCFn.SerializeToJson(dictInfo);
                return UTCFn.HttpPost(ReqUrl + "daemon/getCloudSeals", jsonChk, true);
            }
            catch { return ""; }
        
        }

        /// <summary>
        /// 记录授权时间到服务器端
        /// </summary>
        internal static string RecdAuthTimeAtChk(string ukeyId, int oldAuthExpireTime, int authExpireTime, string certDN)
        {
            try
            {
                Dictionary<string, object> dictInfo = new Dictionary<string, object>();
                // The key entry is a nested object built from ukeyId and the new authExpireTime.
                dictInfo.Add("key", new { ukeyId, authExpireTime });
                // The remark appends the previous expiry value to the label, e.g. an
                // oldAuthExpireTime of 100 gives "补授权时间100".
                dictInfo.Add("record", new { bizRecd = Pridevio.Entities.PridevioEnums.BizRecd.ReAuthTime, remark = "补授权时间" + oldAuthExpireTime, certDN });
                // The business type is sent twice, inside record and at the top level.
                dictInfo.Add("bizType", Pridevio.Entities.PridevioEnums.BizRecd.ReAuthTime);
                string jsonChk = UTCFn.SerializeToJson(dictInfo);
                return UTCFn.HttpPost(ReqUrl + "backstage/saveKeyInfoAndRecords", jsonChk, true);
            }
            catch { return ""; }
        }
        /// <summary>
        /// Returns at once, without waiting for the send; the order in which waiting threads send
        /// is not fixed by this code.
        /// </summary>
        internal void AddStatisDetail(Dictionary<string, string> recordData, byte RecordT) {
             try
             {
                 try
                 {
                     // The lambda captures this call's recordData and RecordT, so each thread
                     // writes its own values into the shared fields once it holds the lock.
                     Thread threadRecode = new Thread(() =>
                     {
                         lock (recordLock)
                         {
                             recordDataJson = recordData;
                             typeRecord = RecordT;
                             RecordDataToSer();
                         }
                     });
                     threadRecode.Start();
                 }
                 catch (Exception ex) {
                     logger.Error("线程执行，记录数据出现异常:" + ex.ToString());
                 }
             }
             catch (Exception exc) {
                 logger.Error("制证回调函数：" + exc.ToString());
             }
        }
        internal static void RecordDataToSer() {
            string result = string.Empty;
            try
            {
                string url = ReqUrl + "statis/addStatisDetail";
                string postStr = string.Empty;
                if (recordDataJson != null)
                {
                    int businessid = 0;
                    try {
                        // A missing key or a non-numeric value is swallowed and leaves the field
                        // at 0; a missing ordsn leaves it empty.
                        businessid = Convert.ToInt32(recordDataJson["businessid"]);
                        logger.Error("businessid" + businessid);
                    }
                    catch { }
                    int channelid = 0;
                    try {
                        channelid = Convert.ToInt32(recordDataJson["channelid"]);
                        logger.Error("channelid" + channelid);
                    }
                    catch { }
                    int projectid = 0;
                    try {
                        projectid = Convert.ToInt32(recordDataJson["projectid"]);
                        logger.Error("projectid" + projectid);
                    }
                    catch { }
                    string ordsn = string.Empty;
                    try {
                        ordsn = recordDataJson["ordsn"].ToString();
                        logger.Error("ordsn" + ordsn);
                    }
                    catch { }

                    // For example, type 2, businessid 5, no channelid, ordsn "A1" and projectid 3
                    // give "type=2&busid=5&chnid=0&ordsn=A1&prjid=3".
                    postStr = postStr + "type=" + typeRecord + "&busid=" + businessid + "&chnid=" + channelid + "&ordsn=" + ordsn + "&prjid=" + projectid;
                }
                // The post is made even when recordDataJson is null, with an empty body.
                result = HttpRequest.CreatePostHttpResponse(url, postStr, null);
                logger.Error("统计：" + result);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the starting thread never learns that the
                // send failed.
                logger.Error("数据统计出错了：" + ex.ToString());
            }
        }
    }
}
