/*
 * Fetches bulletin and notice lists for a tender from remote services, finds locally saved
 * bulletin files, and confirms receipt of a notice. Each remote call follows the same path. It
 * first checks that a membership exists, then joins a configured service base URL with a method
 * name. Next it formats a query fragment with the login account, access token and tender number,
 * and sends it through one shared service proxy. The deserialized list is returned; on failure the
 * raw response is logged and null is returned. The controller is a lazy singleton, so all callers
 * share the proxy created in its constructor.
 */
using System.Collections.Generic;
using WELRITEC.WinCandidatePublic.Common;
using WELRITEC.CommonService;
using Comm.Library.Log;
using WELRITEC.WinResultNoticeModels;
using WELRITEC.CommonMessage;
using WELRITEC.ServiceProxy;
using WELRITEC.BaseLibrary;
using System.IO;
using Comm.Net.Base;
namespace WELRITEC.WinCandidatePublic.Controller
{
    class WinCandidateInfoController
    {
        #region 单例
        public static WinCandidateInfoController Instance
        {
            get
            {

                // The null check sits outside the lock and is repeated inside it, so only one
                // instance is built even when threads arrive together.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new WinCandidateInfoController();
                        }
                    }
                }

                return WinCandidateInfoController.instance;
            }
        }
        private static readonly object _obj = new object();
        private static WinCandidateInfoController instance = null;

        /// <summary>
        /// Created once in the private constructor and reused by every request, because the
        /// singleton lives for the whole process.
        /// </summary>
        private readonly ICommonServiceNormal commonService = null;

        private WinCandidateInfoController()
        {
            commonService = ServiceProxyFactory.Create();
        }
        #endregion

        /// <summary>
        /// 获取中标候选人公示列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<BulletinInfo> GetBulletinList(string tenderNoNumber, ref MessageInfo messageInfo)
        {
            // With no membership the method returns null without calling the service or logging.
            // Callers get the same null as on a failed request.
            if (Consts.MeberShip != null)
            {
                string responseXml = "";
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetWinCandidateServiceUrl(), "getWinCandidateList");
                // The fragment starts with "&" and the values go in as-is. For example, user "a",
                // token "t" and tender "T1" give "&userName=a&accessToken=t&tenderNoNumber=T1".
                string paraData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
                                Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                                tenderNoNumber);
                // messageInfo passes through by ref so the service can report back to the caller.
                // responseXml receives the raw reply, which is logged only when the result is
                // null.
                List<BulletinInfo> result = commonService.GetResultNoPage<List<BulletinInfo>>(url, paraData, ref responseXml, ref messageInfo);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    LogHelper.WriteLog("获取中标候选人公示列表失败:" + responseXml);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取中标结果公示列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<BulletinInfo> GetBidResultBulletinList(string tenderNoNumber, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null)
            {
                string responseXml = "";
                // Same request shape as the candidate list, but it uses the bid-result service URL
                // and the "getWinResultList" method.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetWinBidResultServiceUrl(), "getWinResultList");
                string paraData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
                                Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                                tenderNoNumber);
                List<BulletinInfo> result = commonService.GetResultNoPage<List<BulletinInfo>>(url, paraData, ref responseXml, ref messageInfo);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    LogHelper.WriteLog("获取中标候选人公示列表失败:" + responseXml);
                }
            }
            return null;
        }

        /// <summary>
        /// //公示附件相对路径+公示附件保存路径+公示附件保存名称
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <returns></returns>
        internal string GetBulletinFileById(string filePath,string bulletinId , string ext)
        {
            // Per-bulletin folder under the attachment root, with a trailing backslash appended.
            // The folder is created on every lookup, even when the file turns out to be absent.
            string PATH = WELRITEC.BaseLibrary.ApplicationConsts.GetBiddingAttachmentFile() + bulletinId + @"\";
            if (!Directory.Exists(PATH))
            {
                Directory.CreateDirectory(PATH);
            }
            // Builds the file path from the name and the extension. For example, bulletinId "B1",
            // filePath "doc" and ext "pdf" give root + "B1\doc.pdf". An existing file returns this
            // path; otherwise the method returns an empty string, not null.
            string fp = Path.Combine(PATH, filePath)+"."+ext;
            if (File.Exists(fp))
                return fp;
            return "";
          
        }
       /// <summary>
        /// 获取中标通知书  结果通知书  缴费通知书
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<WinResultNotice> GetBidNoticeInfoList(string tenderNoNumber, string stageType,ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null)
            {
                string responseXml = "";
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl(), "getBiddingResultNoticetList");
                // Adds stageType as a fourth parameter, passed through unchanged, so one endpoint
                // serves several notice kinds.
                string paraData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}",
                                Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                                tenderNoNumber,stageType);
                List<WinResultNotice> result = commonService.GetResultNoPage<List<WinResultNotice>>(url, paraData, ref responseXml, ref messageInfo);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    LogHelper.WriteLog("获取中标结果列表失败:" + responseXml);
                }
            }
            return null;
        }

        internal void ReceiveTenderNotice(string ToticeId)
        {
            if (Consts.MeberShip != null)
            {
                string responseXml = "";
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl(), "receiveTenderNoticeDetail");
                // Sends only the token and the notice id, with no user name, unlike the list
                // requests.
                string paraData = string.Format("&accessToken={0}&noticeId={1}",
                                 Consts.MeberShip.LoginAccount.AccessToken, ToticeId);
                // A local MessageInfo, so the caller gets nothing back: failure is only written to
                // the log, and the method returns normally either way.
                MessageInfo mes = new MessageInfo();
                if (!commonService.GetResult(url, paraData, ref responseXml, ref mes))
                {
                    LogHelper.WriteLog("接收中标结通知书失败:" + responseXml);
                }
            }
        }

        /// <summary>
        /// 获取缴费通知书
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<WinResultNotice> GetDepositNoticeInfo(string tenderNoNumber, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null)
            {
                string responseXml = "";
                // Uses the deposit-notice service URL with the same parameters as the bulletin
                // lists. The result has the same WinResultNotice shape as GetBidNoticeInfoList.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetDepositNoticeInfoServiceUrl(), "getDepositNoticeInfo");
                string paraData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
                                Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                                tenderNoNumber);
                List<WinResultNotice> result = commonService.GetResultNoPage<List<WinResultNotice>>(url, paraData, ref responseXml, ref messageInfo);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    LogHelper.WriteLog("获取缴费通知列表失败:" + responseXml);
                }
            }
            return null;
        }
    }
}
