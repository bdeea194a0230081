/*
 * Connects the change-bulletin screens to the remote bulletin service and to the host application.
 * One shared instance, built with a service proxy, serves every request. GetTimeList loads the
 * search-time options and unit from system settings into Consts, and GetSearchTime turns a chosen
 * option into a start time counted back from server time. The list and detail methods send the
 * logged-in account's user name and access token with each request and return null when no account
 * is logged in. SendMessageToMain asks the host, by broadcast, to open the project detail view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GlobalTimer;
using WELRITEC.ProcurementChangeBulletion.Common;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using Comm.Net.Base;

namespace WELRITEC.ProcurementChangeBulletion.Controller
{
    internal class ProcurementChangeBulletionController
    {
        private IDownloadFile _fileDownload;
        public static IMemberShip _meberShip;

        public static ProcurementChangeBulletionController Instance
        {
            get
            {
                // The first access builds the instance while holding the _obj lock. Every later
                // read returns that same object.
                if (instance == null)
                {
                    lock (ProcurementChangeBulletionController._obj)
                        instance = new ProcurementChangeBulletionController();
                }
                return instance;
            }
        }

        private static readonly object _obj = new object();

        private static ProcurementChangeBulletionController instance = null;

        public static List<Control> contrl = new List<Control>();

        private ICommonServiceNormal commonServiceNormal = null;

        private ProcurementChangeBulletionController()
        {
            // This proxy carries the requests made by both GetChangeBulletinList and
            // GetChangeBulletinInfo.
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 向主界面发送跳转
        /// </summary>
        internal void SendMessageToMain()
        {
            // Nothing is broadcast unless a membership with a login account exists.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "WELRITEC.ProcurementProjectView";
                msg.Data = "welritec_projectmanager_nontender";
                msg.Action = "enterDetail";
                Consts.Host.SendBroadcast(msg);
            }
        }

        internal void GetTimeList()
        {
            try
            {
                string itemList = SettingConfig.SystemConfigManager().GetSearchBulletinTypeOption();
                if (!string.IsNullOrEmpty(itemList))
                {
                    // Entries are comma-separated and each has the form key|value, so
                    // "7|Week,30|Month" yields two dictionary entries. An entry without exactly
                    // one '|' is skipped. A duplicate key makes Add throw; the catch logs it and
                    // keeps the entries added before it.
                    string[] items = itemList.Split(',');
                    Consts.DicTimeType = new Dictionary<string, string>();
                    foreach (string item in items)
                    {
                        string[] it = item.Split('|');
                        if (it.Length == 2)
                        {
                            Consts.DicTimeType.Add(it[0], it[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("采购项目-获取查询时间失败", ex);
            }
            // The unit is read outside the try block, so it is set even when parsing the options
            // failed.
            Consts.TimeUnit = SettingConfig.SystemConfigManager().GetSearchBulletinUnit();
        }

        public string GetSearchTime(string item, string timeUnit)
        {
            // Item must not be null, because Trim runs before the try block. The "-1" option
            // yields an empty string, with no start time.
            if (item.Trim() == "-1")
            {
                return "";
            }
            try
            {
                switch (timeUnit.ToLower())
                {
                    case "d":
                        // For example, item "7" with unit "d" gives server time minus seven days,
                        // formatted by ToString. A null unit, a non-numeric item or any other unit
                        // falls through and returns an empty string.
                        return GlobalTimer.GlobalTimer._ServerTime.AddDays(-Convert.ToInt32(item)).ToString();
                    case "m":
                        return GlobalTimer.GlobalTimer._ServerTime.AddMonths(-Convert.ToInt32(item)).ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取查询时间失败", ex);
            }
            return "";
        }
        internal List<NonTenderTenderProjectPacks> GetChangeBulletinList(string pageSize, string currentPage, string startTime, string endTime, string tenderNo, string changeBulletinName, string tenderMethod, string tenderType, string buyerExecutorName, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string errorInfo = "";

                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetChangeBulletinListServiceUrl(), "getChangeBulletinList");
                // The placeholders map as follows: pageNo receives currentPage, relDateBegin and
                // relDateEnd receive the time range, and title receives the bulletin name.
                string postData = string.Format("&userName={0}&accessToken={1}&pageSize={2}&pageNo={3}&relDateBegin={4}&relDateEnd={5}&tenderNo={6}&title={7}&tenderMethod={8}&tenderType={9}&buyerExecutorName={10}",
                    Consts.MeberShip.LoginAccount.LoginAccount,
                    Consts.MeberShip.LoginAccount.AccessToken,
                    pageSize,
                    currentPage,
                    startTime,
                    endTime,
                    tenderNo,
                    changeBulletinName,
                    tenderMethod,
                    tenderType,
                    buyerExecutorName
                    );
                // The proxy fills pageInfo and messageInfo through ref. A null result logs
                // errorInfo and then falls through to return null.
                List<NonTenderTenderProjectPacks> data = this.commonServiceNormal.GetResult<List<NonTenderTenderProjectPacks>>(url, postData, ref pageInfo, ref errorInfo, ref messageInfo);
                if (data != null)
                {
                    return data;
                }
                else
                {
                    LogHelper.WriteLog("采购-获取正在参与项目列表失败:" + errorInfo);
                }
            }
            return null;
        }
        internal NonTenderBulletinInfo GetChangeBulletinInfo(string packId, ref MessageInfo messageInfo)
        {
            NonTenderBulletinInfo bulletinInfo = null;
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                   string errorInfo = "";
                   // The pack id travels in the query string, while the credentials go in the post
                   // data.
                   string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetChangeBulletinDetailUrl(), "changeBulletinHtmlById")+"?id="+packId;
                    string postData = string.Format("&userName={0}&accessToken={1}",
                    Consts.MeberShip.LoginAccount.LoginAccount,
                    Consts.MeberShip.LoginAccount.AccessToken);
                // The result is returned unchanged, even if it is null. The failure log below is
                // written only when no account is logged in.
                NonTenderBulletinInfo data = this.commonServiceNormal.GetResult<NonTenderBulletinInfo>(url, postData, ref errorInfo, ref messageInfo);
                return data;
            }
            else
            {
                LogHelper.WriteLog("采购-获取变更公告详情失败");
            }
            return bulletinInfo;
        }

    }
}
