/*
 * Forwards bulletin, subscription, VIP and order queries from the main window to the IToolService
 * obtained from ToolServiceFactory, and fills in the arguments that service expects. Per-user
 * calls read the current user from Consts.UserId and pass empty token and secName strings.
 * Subscription-based calls also read keywords, regions and industry types from
 * Consts.UserSubscribeInfo when it is set, so that object must be loaded before those counts or
 * lists use the user's filters. The list methods and GetSubscribeInfo return null on an exception,
 * while the other methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ToolService;
using WELRITEC.ToolService.Model;
using System.Windows.Forms;
using WELRITEC.GlobalTimer;
using Comm.Library;

namespace WELRITEC.BiddingInfoV2
{
    public class FrmMainControl
    {
        /// <summary>
        /// Obtained once for each FrmMainControl when it is constructed, and every method below
        /// goes through it.
        /// </summary>
        IToolService _bulletinServer = ToolServiceFactory.GetToolService();

        /// <summary>
        /// Maps a count code to one counting method: "00" calls GetBulletinTotalCount, "20" calls
        /// GetTodayBulletinCount and "30" calls GetSubBulletinTotalCount. Any other code, including
        /// null, returns 0 without calling the service.
        /// </summary>
        public int GetBulletinCount(string CountType)
        {
            switch (CountType)
            { 
                case "00":
                    return GetBulletinTotalCount ();
                case "20":
                    return GetTodayBulletinCount ();
                    
                case "30":
                    return GetSubBulletinTotalCount();
                default:
                    return 0;
            }
        }

        public int GetBulletinTotalCount()
        {
            // The service can write a message into lInfo, but it is thrown away and only the count
            // is returned.
            string lInfo = "";
            return _bulletinServer.GetBulletinTotalCount(ref lInfo);
        }

        /// <summary>
        /// 根据分站ID获取信息条数（智能分站检索）
        /// </summary>
        /// <param name="sourceId">信息源ID或站点ID</param>
        /// <returns>信息条数</returns>
        public int GetBulletinCountBySourceId(string sourceId)
        {
            string lInfo = "";
            return _bulletinServer.GetBulletinCountBySourceId(sourceId, ref lInfo);
        }

        public int GetSubBulletinTotalCount()
        {
            string lInfo = "";
            string keywords = "";
            string regions = "";
            string industryTypes = "";
            // When no subscription is loaded, all three filters are sent as empty strings.
            if (Consts.UserSubscribeInfo != null)
            {
                keywords = Consts.UserSubscribeInfo.Keywords;
                regions = Consts.UserSubscribeInfo.Regions;
                industryTypes = Consts.UserSubscribeInfo.IndustryTypes;
            }

            return _bulletinServer.GetSubBulletinTotalCount(keywords, regions, industryTypes, ref lInfo);
        }

        public int GetTodayBulletinCount()
        {
            string lInfo = "";
            // Both bounds come from the same GlobalTimer._ServerTime value formatted as
            // yyyy-MM-dd, not from the local clock. The range therefore spans that calendar day
            // from 00:00:00 to 23:59:59, passed as strings.
            string start = WELRITEC.GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd") + " 00:00:00";
            string end = WELRITEC.GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd") + " 23:59:59";

            return _bulletinServer.GetTodayBulletinCount(start, end, ref lInfo);
        }

        /// <summary>
        /// 获取订阅的信息列表
        /// </summary>
        /// <param name="searchWord">查询关键词</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="pageSize">页面记录数</param>
        /// <param name="pageNum">页码</param>
        /// <param name="startTime">检索起始时间</param>
        /// <param name="endTime">检索截止时间</param>
        /// <param name="lInfo">提示信息</param>
        /// <returns></returns>
        public List<Bulletin> GetSubBulletinList(string searchWord, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo)
        {            
            try
            {
                string userId = Consts.UserId;
                string token = string.Empty;
                string secName = string.Empty;
                string keywords = string.Empty;
                string regions = string.Empty;
                string industryTypes = string.Empty;

                // When a subscription is loaded, its keywords, regions and industry types are
                // always sent. The caller's searchWord is passed separately alongside them.
                if (Consts.UserSubscribeInfo != null)
                {
                    keywords = Consts.UserSubscribeInfo.Keywords;
                    regions = Consts.UserSubscribeInfo.Regions;
                    industryTypes = Consts.UserSubscribeInfo.IndustryTypes;
                }
                return _bulletinServer.GetBulletinList(userId, token, secName, searchWord, keywords, regions, industryTypes, bulletinType, pageSize, pageNum, startTime, endTime, bulletinSourceId, ref lInfo);
            }
            catch { }

            // Any exception is swallowed without logging, so callers must check for null. The
            // failure is not reported through lInfo by this method.
            return null;
        }

        /// <summary>
        /// Works like the overload above, except the caller supplies keywords. A non-empty value is
        /// sent as given, and a null or empty value is replaced by the subscription keywords when a
        /// subscription is loaded. For example, "" with a subscription holding "A" sends "A", while
        /// "B" sends "B". Regions and industry types still come only from the subscription.
        /// </summary>
        public List<Bulletin> GetSubBulletinList(string searchWord, string keywords, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo)
        {
            try
            {
                string userId = Consts.UserId;
                string token = string.Empty;
                string secName = string.Empty;

                string regions = string.Empty;
                string industryTypes = string.Empty;

                if (Consts.UserSubscribeInfo != null)
                {
                    if (string.IsNullOrEmpty(keywords))
                        keywords = Consts.UserSubscribeInfo.Keywords;
                    regions = Consts.UserSubscribeInfo.Regions;
                    industryTypes = Consts.UserSubscribeInfo.IndustryTypes;
                }
                return _bulletinServer.GetBulletinList(userId, token, secName, searchWord, keywords, regions, industryTypes, bulletinType, pageSize, pageNum, startTime, endTime, bulletinSourceId, ref lInfo);
            }
            catch { }

            return null;
        }

        /// <summary>
        /// 获取信息列表
        /// </summary>
        /// <param name="searchWord">查询关键词</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="pageSize">页面记录数</param>
        /// <param name="pageNum">页码</param>
        /// <param name="startTime">检索起始时间</param>
        /// <param name="endTime">检索截止时间</param>
        /// <param name="lInfo">提示信息</param>
        /// <returns></returns>
        public List<Bulletin> GetBulletinList(string searchWord, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo)
        {
            try
            {
                // User id, token, secName, keywords, regions and industry types are all sent
                // empty, so nothing about the current user or subscription goes into this query.
                // Only the caller's search word, type, paging, time range and source id do.
                return _bulletinServer.GetBulletinList(string.Empty, string.Empty, string.Empty, searchWord, string.Empty, string.Empty, string.Empty, bulletinType, pageSize, pageNum, startTime, endTime, bulletinSourceId, ref lInfo);
            }
            catch { }

            return null;
        }

        /// <summary>
        /// 获取公告详情
        /// </summary>
        /// <param name="bulletinId">公告ID</param>
        /// <returns></returns>
        public BulletinInfo GetBulletinInfo(string bulletinId, ref string lInfo)
        {
            // There is no try/catch here, so service exceptions reach the caller, unlike with the
            // list methods.
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;
            return _bulletinServer.GetBulletinInfo(userId, token, secName, bulletinId, ref lInfo);
        }

        /// <summary>
        /// 获取订阅信息
        /// </summary>
        /// <returns></returns>
        public SubscribeInfo GetSubscribeInfo(ref string lInfo)
        {
            string userId, token, secName;            
            try
            {
                userId = Consts.UserId;
                token = string.Empty;
                secName = string.Empty;
                return _bulletinServer.GetSubscribeInfo(userId, token, secName, ref lInfo);
            }
            catch(Exception ex)
            {
                // Only the message is logged before the method falls through to return null.
                LogHelper.WriteLog(ex.Message);
            }

            return null;
        }

        //检查用户是否为Vip会员
        public UserVipInfo GetUserVipInfo(ref string linfo)
        {
            string userId = Consts.UserId;
            string token = string.Empty ;
            string secName = string.Empty;

            return _bulletinServer.GetUserVipInfo(userId, token, secName, ref linfo);
        }

        /// <summary>
        /// 获取信息来源列表
        /// </summary>
        /// <param name="bulletinTotalCount"></param>
        /// <returns></returns>
        public List<BulletinSourceInfo> GetBulletinSourceList(string bulletinTotalCount)
        {
            string lInfo = "";
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;

            // bulletinTotalCount is passed through unchanged as a string, and the service's lInfo
            // message is discarded.
            return _bulletinServer.GetBulletinSourceInfoList(userId, token, secName, bulletinTotalCount, ref lInfo);
        }

        /// <summary>
        /// 我的订单
        /// </summary>
        /// <returns></returns>
        public List<UserOrderInfo> GetUserOrderInfoList()
        {
            string lInfo = "";
            string userId = Consts.UserId;
            string token = string.Empty;
            string secName = string.Empty;

            // Service errors propagate to the caller, and the lInfo message is dropped.
            return _bulletinServer.GetUserOrderInfoByUserId(userId, token, secName, ref lInfo);
        }
   
    }
}
