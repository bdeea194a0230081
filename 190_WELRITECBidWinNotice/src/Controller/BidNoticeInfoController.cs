/*
 * Wraps the bid-win notice web service for the UI. It lists notices for a tender and stage, marks
 * one notice as received, and finds the local path of a downloaded notice attachment. Both service
 * calls build their URL from the configured notice service address plus a method name, and send
 * the logged-in account's token; with no login they do nothing.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BidWinNoticeService.Model;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BidWinNotice.Common;
using WELRITEC.AttachmentModels;
using Comm.Library.Log;
using Comm.Net.Base;

namespace WELRITEC.BidWinNotice.Controller
{
    /// <summary>
    /// 中标通知 控制层
    /// </summary>
    class BidNoticeInfoController
    {
        private static readonly object _obj = new object();

        /// <summary>
        /// The instance is created inside the lock when the field is still null; later reads return
        /// the stored object without locking.
        /// </summary>
        public static BidNoticeInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BidNoticeInfoController();
                    }
                }
                return instance;
            }
        }

        private static BidNoticeInfoController instance = null;

        private readonly ICommonServiceNormal commonService = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private BidNoticeInfoController()
        {
            commonService = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 获取中标结果列表
        /// </summary>
        internal List<BidNoticeInfo> GetBidNoticeInfoList(string tenderNoNumber, string stageType, ref MessageInfo messageInfo)
        {
            // Without a logged-in membership there are no credentials to send, so the method falls
            // through and returns null.
            if (Consts.MeberShip != null)
            {
                string msg = "";
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl(), "getBiddingResultNoticetList");
                string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderNoNumber, stageType);
                List<BidNoticeInfo> resultList = commonService.GetResultNoPage<List<BidNoticeInfo>>(url, param, ref msg, ref messageInfo);
                // A null result from the proxy is logged with the message it returned, and the
                // caller also gets null.
                if (resultList != null)
                {
                    return resultList;
                }
                else
                    LogHelper.WriteLog("获取中标结果列表失败:" + msg);
            }
            return null;
        }

        /// <summary>
        /// 接收中标通知书
        /// </summary>
        internal void ReceiveTenderNotice(string ToticeId)
        {
            if (Consts.MeberShip != null)
            {
                string msg = "";
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl(), "receiveTenderNoticeDetail");
                string param = string.Format("&accessToken={0}&noticeId={1}", Consts.MeberShip.LoginAccount.AccessToken, ToticeId);
                // This MessageInfo is local and then discarded, so callers learn nothing of the
                // outcome; a failed call is only logged.
                MessageInfo messageInfo = new MessageInfo();
                bool b = false;
                b = commonService.GetResult(url, param, ref msg, ref messageInfo);
                if (!b)
                    LogHelper.WriteLog("接收中标结通知书失败:" + msg);
            }
        }

        internal string GetBidNoticeInfoFileById(string filePath,string bulletinId,string ext)
        {
            // The bulletin id is appended straight to the attachment root, and the folder is
            // created if missing, even when the file turns out not to exist.
            string path = ApplicationConsts.GetBiddingAttachmentFile()+bulletinId+"\\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // For example, bulletinId "B1", filePath "notice" and ext "pdf" give
            // <root>B1\notice.pdf; an empty string is returned when that file is absent.
            path = Path.Combine(path, filePath) + "." + ext;
            if (File.Exists(path))
            {
                return path;
            } 
            return "";
        }
    }
}
