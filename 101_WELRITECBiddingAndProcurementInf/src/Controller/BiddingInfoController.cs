/*
 * Fetches paged supplier bulletin lists from the bulletin service for the logged-in account, turns
 * a configured search period into a start time, and reads two display switches from a config file
 * beside the assembly. One lazily created instance holds the service proxy and the config reader.
 * The static constructor fills Consts.DicBulletinType from system settings before the class is
 * first used. GetSearchTime needs Consts.TimeUnit to be set elsewhere first, and the bulletin
 * request needs Consts.MeberShip to carry a login account.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.BiddingInfoService;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonMessage;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library;
using WELRITEC.Membership;
using WELRITEC.GetProjectConfigFile;
using Comm.Net.Base;
using System.IO;
using WELRITEC.BiddingAndProcurementInfo.Common;
using WELRITEC.GlobalTimer;

namespace WELRITEC.BiddingAndProcurementInfo.Controller
{
    /// <summary>
    /// 招采信息业务逻辑类
    /// </summary>
    public class BiddingInfoController
    {
        private static readonly object _obj = new Object();

        /// <summary>
        /// 实例话 BiddingInfoController 类
        /// </summary>
        public static BiddingInfoController Instance
        {
            get
            {
                // Created on first read; the constructor builds the service proxy and loads the
                // config file, so later calls reuse both.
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
        private static BiddingInfoController instance = null;
        private ICommonServiceNormal commonServiceNormal = null;
        private GetConfigFile getConfigFile;
        private BiddingInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();//招标信息 是否显示招标属性
        }

        /// <summary>
        /// Runs once before the type is first used, so the bulletin-type dictionary exists even
        /// before Instance is read.
        /// </summary>
        static BiddingInfoController()
        {
            InitBulletinType();
        }

        /// <summary>
        /// Parses the comma-separated bulletin-type option into Consts.DicBulletinType, replacing
        /// any earlier dictionary; a null option leaves the old one untouched.
        /// </summary>
        internal static void InitBulletinType()
        {
            // 获取保存后的规则信息，为了更新本地配置
            string bulletinTypeoption = SettingConfig.SystemConfigManager().GetBulletinTypeOption();
            if (bulletinTypeoption != null)
            {
                string[] options = bulletinTypeoption.Split(new char[] { ',' });
                Consts.DicBulletinType = new Dictionary<string, string>();
                foreach (string option in options)
                {
                    string[] item = option.Split(new char[] { '|' });
                    if (item.Length == 2)
                    {
                        // The second part becomes the key: "A|1,B|2" gives {"1":"A","2":"B"}.
                        // Entries without exactly one '|' are skipped, and a repeated key throws
                        // from Add.
                        Consts.DicBulletinType.Add(item[1], item[0]);
                    }
                }
            }
        }

        internal List<BulletinInfo> GetBulletinList(string bulletinType, string pageSize, string pageNumber, string keyWords, string searchStartTime, string searchEndTime, ref PageInfo pageInfo, ref MessageInfo commonMessage)
        {

            // Returns null both when no account is logged in and when the service yields no list;
            // only the second case is logged.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string data = "";
                // Appends the method name to the configured bulletin service base URL. The query
                // string below sends the account name and access token with every request, and
                // stageType is always empty.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBulletinServiceUrl(), "getIndexSupplierBulletinList");
                //设置GetBulletinList的参数
                string param = string.Format("&userName={0}&accessToken={1}&stageType={2}&bulletinType={3}&startTime={4}&endTime={5}&keyword={6}&pageSize={7}&pageNo={8}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, "", bulletinType, searchStartTime, searchEndTime, keyWords, pageSize, pageNumber);
                // pageInfo, data and commonMessage are passed to GetResult by ref, so the caller's
                // pageInfo and message come back as GetResult leaves them; data is used only to
                // log a failure.
                List<BulletinInfo> withBLOBs = commonServiceNormal.GetResult<List<BulletinInfo>>(url, param, ref pageInfo, ref data, ref commonMessage);
                if (withBLOBs != null)
                {
                    return withBLOBs;
                }
                else
                {
                    LogHelper.WriteLog("获取招标公告列表失败:" + data);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取查询时间
        /// </summary>
        internal string GetSearchTime(string item)
        {
            //若是全部，则
            if (item.Trim() == "-1")
            {
                return "";
            }
            else
            {
                // A null item throws at Trim before this try, so that case is not caught here.
                try
                {
                    // The unit is matched case-insensitively. With unit "d" and item "7", the
                    // result is server time minus seven days, formatted as "yyyy-MM-dd HH:mm:ss";
                    // "m" subtracts months, and any other unit falls through to an empty string.
                    switch (Consts.TimeUnit.ToLower())
                    {
                        case "d":
                            return GlobalTimer.GlobalTimer._ServerTime.AddDays(-Convert.ToInt32(item)).ToString("yyyy-MM-dd HH:mm:ss");
                        case "m":
                            return GlobalTimer.GlobalTimer._ServerTime.AddMonths(-Convert.ToInt32(item)).ToString("yyyy-MM-dd HH:mm:ss");
                        default:
                            break;
                    }
                }
                catch(Exception e)
                {
                    // A non-numeric item or a null TimeUnit throws inside the try and ends here,
                    // so the caller gets an empty string, the same as for "-1".
                    LogHelper.WriteLog("获取查询时间失败",e);
                }
                return "";
            }
        }

        /// <summary>
        /// 加载配置文件
        /// GetConfigFile
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is resolved against the directory of this assembly's file, not the working
            // directory, so the config must sit in a Config folder beside it.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Config\BiddingAndProcurementInfo.config"));
        }
        //是否显示招标属性
        internal bool GetIsShowBulletinType()
        {
            try
            {
                string IsShowBulletinType = getConfigFile.GetAppSettingsKeyValue("isShowBulletinType");
                // Only a case-insensitive "false" hides the bulletin type; a missing key or a read
                // error keeps it shown.
                if (!string.IsNullOrEmpty(IsShowBulletinType) && IsShowBulletinType.ToLower() == "false")
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        //是否显示报名状态
        internal bool GetIsShowBidStatus()
        {
            try
            {
                string IsShowBidStatus = getConfigFile.GetAppSettingsKeyValue("isShowBidStatus");
                // The default is the opposite here: bid status shows only for a case-insensitive
                // "true", and a missing value or a read error hides it.
                if (!string.IsNullOrEmpty(IsShowBidStatus) && IsShowBidStatus.ToLower() == "true")
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
