/*
 * Fetches one page of bulletin records for the logged-in supplier from a remote bulletin service.
 * It also fills the shared bulletin-type dictionary from a comma-and-pipe configuration string.
 * The static constructor runs InitBulletinType before the class is first used. The lazily built
 * singleton holds the service proxy that GetBulletinList uses. A list request maps the bidding
 * type to a type code and adds a time window only when a search start time is set. It returns the
 * proxy's list, or null after logging the error.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary.Common;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase;
using WELRITEC.GlobalTimer;
using WELRITEC.HomePage.Common;
using WELRITEC.Internationalized;
using WELRITEC.ProjectService;
using WELRITEC.Res.xmlRes;
using WELRITEC.ServiceProxy;
using WELRITEC.UserService;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using ObjectListViewEx;
using Comm.Library.Security;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.BaseModel;

namespace WELRITEC.HomePage.Controller
{
    public class BiddingInfoController
    {
        private BiddingInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// Runs before any static member or instance is used, so Consts.DicBulletinType is already
        /// filled when Instance is first read.
        /// </summary>
        static BiddingInfoController()
        {
            InitBulletinType();
        }

        /// <summary>
        /// 初始化招标公告类型
        /// </summary>
        internal static void InitBulletinType()
        {
            // The option string has the form "name|code,name|code". Entries whose pipe split does
            // not give exactly two parts are skipped. Example: "A|01,B" yields one entry keyed
            // "01" with value "A".
            string noticeTypeOption = SettingConfig.SystemConfigManager().GetBulletinTypeOption();
            if (noticeTypeOption != null)
            {
                string[] noticeTypeArr = noticeTypeOption.Split(',');
                // A new dictionary replaces the earlier one, so a repeat call rebuilds the map
                // rather than merging into it. A null option leaves the existing dictionary
                // untouched.
                Consts.DicBulletinType = new Dictionary<string, string>();
                foreach (string strNoticeType in noticeTypeArr)
                {
                    string[] noticeType = strNoticeType.Split('|');
                    if (noticeType.Length == 2)
                    {
                        // Dictionary.Add throws ArgumentException on a repeated code, so the
                        // second part must be unique across entries.
                        Consts.DicBulletinType.Add(noticeType[1], noticeType[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Created by the private constructor and shared by every request made through the
        /// singleton.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;

        private static readonly object _obj = new object();

        private static BiddingInfoController instance = null;

        public static BiddingInfoController Instance
        {
            get
            {
                // A second null check inside the lock keeps concurrent first calls to a single
                // instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BiddingInfoController();
                        }
                        
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 获取招标公告列表（服务端分页）
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="keyWords"></param>
        /// <param name="pageInfo"></param>
        /// <returns></returns>
        internal List<BulletinInfo> GetBulletinList(Consts.BiddingType biddingType, string pageSize, string pageNumber, string keyWords, ref WELRITEC.BaseModel.PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // Without a logged-in account no request is made and the method returns null, with
            // pageInfo and messageInfo left as passed.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string errMsg = "";
                // Tender maps to "01", Purchase to "02" and Invent to "45". An enum value outside
                // these three keeps the "01" default.
                string bulletinType = "01";
                switch (biddingType)
                {
                    case Consts.BiddingType.Tender:
                        bulletinType = "01";
                        break;
                    case Consts.BiddingType.Purchase:
                        bulletinType = "02";
                        break;
                    case Consts.BiddingType.Invent:
                        bulletinType = "45";
                        break;
                }
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBulletinServiceUrl(), "getIndexSupplierBulletinList");
                string strStartTime = "";
                string strEndTime = "";
                // When a search start is set, the window runs from it to the current server clock,
                // formatted yyyy-MM-dd HH:mm:ss. Otherwise both bounds are sent as empty strings.
                if (!string.IsNullOrEmpty(Consts.SearchStartTime))
                {
                    strStartTime = Consts.SearchStartTime;
                    strEndTime = GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // stageType is always sent empty in this query.
                string param = string.Format("&userName={0}&accessToken={1}&stageType={2}&bulletinType={3}&startTime={4}&endTime={5}&keyword={6}&pageSize={7}&pageNo={8}"
                               , Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, "", bulletinType, strStartTime, strEndTime, keyWords, pageSize, pageNumber);

                // pageInfo, errMsg and messageInfo go to the proxy by reference. errMsg is the
                // text logged below when the result is null.
                List<BulletinInfo> resultObj = commonServiceNormal.GetResult<List<BulletinInfo>>(url, param, ref pageInfo, ref errMsg, ref messageInfo);
                if (resultObj != null)
                {
                    return resultObj;
                }
                else
                {
                    LogHelper.WriteLog("获取招标公告列表失败:" + errMsg);
                }
            }
            return null;
        }
    }
}
