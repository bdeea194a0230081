/*
 * Fetches one page of invitation records for the logged-in supplier from the invitation-apply
 * service. The service proxy is created once by a lazily built singleton. The class carries its
 * own bulletin-type loader, which rebuilds the shared Consts.DicBulletinType when called; no
 * static constructor here calls it. A list request adds a time window only when a search start
 * time is set. It returns the proxy's list, or null after logging the error.
 */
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
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using ObjectListViewEx;
using Comm.Library.Security;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.BaseModel;
using WELRITEC.InventService.Model;

namespace WELRITEC.HomePage.Controller
{
    public class InventInfoController
    {
        private InventInfoController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 初始化招标公告类型
        /// </summary>
        internal static void InitBulletinType()
        {
            // Parses comma-separated "name|code" pairs into a code-to-name map and skips entries
            // without exactly two parts. A repeated code makes Dictionary.Add throw.
            string noticeTypeOption = SettingConfig.SystemConfigManager().GetBulletinTypeOption();
            if (noticeTypeOption != null)
            {
                string[] noticeTypeArr = noticeTypeOption.Split(',');
                // Replaces the shared dictionary, so whichever loader ran last decides its
                // content.
                Consts.DicBulletinType = new Dictionary<string, string>();
                foreach (string strNoticeType in noticeTypeArr)
                {
                    string[] noticeType = strNoticeType.Split('|');
                    if (noticeType.Length == 2)
                    {
                        Consts.DicBulletinType.Add(noticeType[1], noticeType[0]);
                    }
                }
            }
        }


        private ICommonServiceNormal commonServiceNormal = null;

        private static readonly object _obj = new object();

        private static InventInfoController instance = null;

        public static InventInfoController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so only one instance is built.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new InventInfoController();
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
        internal List<InventsInfo> GetInvitationList(string pageSize, string pageNumber, string keyWords, string inventType, ref WELRITEC.BaseModel.PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // With no account there is no request and the result is null, with the ref parameters
            // left as passed.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string errMsg = "";
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "listTenderInvitationSupplierPages");
                string strStartTime = "";
                string strEndTime = "";
                // When a start is set, the end bound is the server clock at call time in
                // yyyy-MM-dd HH:mm:ss. Otherwise both bounds are empty strings.
                if (!string.IsNullOrEmpty(Consts.SearchStartTime))
                {
                    strStartTime = Consts.SearchStartTime;
                    strEndTime = GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Unlike the bulletin query, this one carries no stage-type or bulletin-type
                // field.
                string param = string.Format("&userName={0}&accessToken={1}&startTime={2}&endTime={3}&keyword={4}&pageSize={5}&pageNo={6}"
                               , Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, strStartTime, strEndTime, keyWords, pageSize, pageNumber);

                // errMsg is filled through the ref parameter and logged only when the proxy
                // returns null.
                List<InventsInfo> resultObj = commonServiceNormal.GetResult<List<InventsInfo>>(url, param, ref pageInfo, ref errMsg, ref messageInfo);
                if (resultObj != null)
                {
                    return resultObj;
                }
                else
                {
                    LogHelper.WriteLog("首页-获取邀请列表失败:" + errMsg);
                }
            }
            return null;
        }
    }
}
