/*
 * Fetches bulletin data for the logged-in supplier from the bulletin service and looks up
 * downloaded bulletin attachments on disk. The query methods need Common.Consts.MeberShip to be
 * set; without it they send no request and return null. Each request is an '&'-prefixed query
 * string of login name, access token and ids, sent to a method path under the bulletin service URL
 * through the shared service proxy, which fills the caller's ref message objects. The single
 * instance is created on first use of Instance.
 */
using System.Collections.Generic;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using Comm.Net.Base;
using WELRITEC.BiddingInfoService.Model;
using Comm.Library.Log;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.CommonMessage;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerV2Models;
using System.Windows.Forms;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.AttachmentModels;

namespace WELRITEC.BiddingInfo.Controller
{
    class BiddingInfoController
    {
        private static readonly object _obj = new object();
        private static BiddingInfoController instance = null;
        private readonly ICommonServiceNormal commonServiceNormal;

        public static BiddingInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BiddingInfoController();
                    }
                }
                return instance;
            }
        }

        private BiddingInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 查询公告信息列表
        /// </summary>
        internal List<BulletinInfo> GetSupplierBulletinListByTenderNoNumber(string tenderNoNumber, string pageSize, string pageNumber, ref PageInfo pageInfo, ref WELRITEC.CommonMessage.MessageInfo commonMessage)
        {
            // Without a member, pageInfo and commonMessage are left as the caller passed them.
            if (Common.Consts.MeberShip != null)
            {
                string msg = "";
                string address = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBulletinServiceUrl(), "getBulletinListByTenderNoNumber");
                // stageType comes from ProjectContext; the query puts pageNo before pageSize
                // although the parameters arrive as pageSize, pageNumber.
                string data = string.Format("&userName={0}&accessToken={1}&stageType={2}&tenderNoNumber={3}&pageNo={4}&pageSize={5}", Common.Consts.MeberShip.LoginAccount.LoginAccount,
                                                                     Common.Consts.MeberShip.LoginAccount.AccessToken, ProjectContext.StageType, tenderNoNumber, pageNumber, pageSize);
                // The proxy fills pageInfo, msg and commonMessage; msg is only written to the log
                // and never returned.
                List<BulletinInfo> bulletinInfo = commonServiceNormal.GetResult<List<BulletinInfo>>(address, data, ref pageInfo, ref msg, ref commonMessage);
                if (bulletinInfo != null)
                {
                    return bulletinInfo;
                }
                else
                {
                    LogHelper.WriteLog("获取招标公告列表失败:" + msg);
                }
            }

            // Reached both when no member is logged in and when the list came back null.
            return null;
        }

        /// <summary>
        /// 获取当前公告相关信息
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <returns></returns>
        internal WELRITEC.BiddingInfoService.Model.BulletinInfo GetBulletinInfo(string bulletinId, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            if (Common.Consts.MeberShip != null)
            {
                // Replaces the caller's MessageInfo with a fresh object before the call, so
                // anything it held is discarded even if the request then fails;
                // GetChangeBulletinInfo does not do this.
                messageInfo = new WELRITEC.CommonMessage.MessageInfo();
                string msg = "";
                string address = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBulletinServiceUrl(),"getSupplierBulletinInfoByBulletinId");
                string data = string.Format("&userName={0}&accessToken={1}&bulletinId={2}", Common.Consts.MeberShip.LoginAccount.LoginAccount,
                                                                     Common.Consts.MeberShip.LoginAccount.AccessToken, bulletinId);
                // A null result is returned as is, and msg is not logged here.
                BulletinInfo bulletinInfo = commonServiceNormal.GetResultNoPage<BulletinInfo>(address, data, ref msg, ref messageInfo);
                return bulletinInfo;
            }
            return null;
        }

        /// <summary>
        /// 获取招标公告附件包
        /// </summary>
        internal string GetBulletinFileById(string filePath, string bulletinId, string downloadUrl)
        {
            // Looks only on disk and downloads nothing: the folder is the attachment root plus the
            // bulletin id, so bulletin B1 and file a.zip give <root>B1\a.zip.
            string path = ApplicationConsts.GetBiddingAttachmentFile() + bulletinId +"\\";
            // The bulletin folder is created as a side effect even when the file turns out to be
            // absent.
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            // If filePath is absolute, Path.Combine returns it unchanged and the bulletin folder
            // is ignored.
            string filename = System.IO.Path.Combine(path, filePath);
            if (System.IO.File.Exists(filename))
            {
                return filename;
            }
            // An empty string, not null, signals that the file is not present.
            return "";
        }


        /// <summary>
        /// 根据变更公告ID查询变更公告信息
        /// </summary>
        /// <param name="changeBulletinId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal WELRITEC.BiddingInfoService.Model.BulletinInfo GetChangeBulletinInfo(string changeBulletinId, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            if (Common.Consts.MeberShip != null)
            {
                string msg = "";
                string address = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBulletinServiceUrl(), "getSupplierChangeBulletinInfoById");
                string data = string.Format("&userName={0}&accessToken={1}&changeBulletinId={2}", Common.Consts.MeberShip.LoginAccount.LoginAccount,
                                                                     Common.Consts.MeberShip.LoginAccount.AccessToken, changeBulletinId);
                BulletinInfo bulletinInfo = commonServiceNormal.GetResultNoPage<BulletinInfo>(address, data, ref msg, ref messageInfo);
                return bulletinInfo;
            }
            return null;
        }
    }
}
