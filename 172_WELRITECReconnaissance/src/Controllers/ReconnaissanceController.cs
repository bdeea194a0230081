/*
 * Wraps the remote tender exploration service calls used by the reconnaissance screens behind one
 * lazily created controller. Each method joins a configured base URL with a service method name
 * and builds a query string that starts with the current login user name and access token. It then
 * hands both to the shared service proxy. Results come back as typed models, while status text and
 * message details return through ref parameters. Listing uses the paged call with page info, the
 * detail and reply lookups use the unpaged call, and saving uses the call that returns a bool.
 */
using System.Collections.Generic;
using WELRITEC.ReconnaissanceService.Model;
using WELRITEC.BaseModel;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.Reconnaissance.Common;
using WELRITEC.CommonMessage;

namespace WELRITEC.Reconnaissance.Controllers
{
    public class ReconnaissanceController
    {
        private ICommonServiceNormal commonService = null;

        private ReconnaissanceController()
        {
            // The constructor is private and only reached through Instance, so every request goes
            // through this one proxy.
            commonService = ServiceProxyFactory.Create();
        }
        private static readonly object _obj = new object();
        private static ReconnaissanceController instance;

        /// <summary>
        /// Uses the same double-checked locking as Consts.Instance, guarded by its own lock object.
        /// </summary>
        public static ReconnaissanceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ReconnaissanceController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 踏勘列表
        /// </summary>
        internal List<ReconnaissanceInfo> GetReconnaissanceList(string tenderNoNumber, string stageType, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageinfo)
        {
            string queryUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderExplorationInfoUrl(), "listTenderExplorationByStageIdPages");
            // The keyword is escaped, so one containing '&' or '=' stays one value.
            // Every call reads the current login account, so a changed token is picked up at once.
            string strParameters = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&keyWord={4}&pageSize={5}&pageNo={6}", Consts.MeberShip.LoginAccount.UserName, Consts.MeberShip.LoginAccount.AccessToken, tenderNoNumber, stageType, System.Uri.EscapeDataString(keyWord ?? ""), pageSize, pageNumber);
            // pageInfo, lInfo and messageinfo are passed by reference, so the service call can
            // hand paging and status details back to the caller.
            return commonService.GetResult<List<ReconnaissanceInfo>>(queryUrl, strParameters, ref pageInfo, ref lInfo, ref messageinfo);
        }

        /// <summary>
        /// 踏勘详情信息
        /// </summary>
        internal ReconnaissanceInfo GetReconnaissanceInfo(string Id, ref string lInfo, ref MessageInfo messageInfo)
        {
            string queryUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderExplorationInfoUrl(), "getTenderExplorationInfoById");
            // The caller's Id is sent under the name noticeId.
            string strParameters = string.Format("&userName={0}&accessToken={1}&noticeId={2}", Consts.MeberShip.LoginAccount.UserName, Consts.MeberShip.LoginAccount.AccessToken, Id);
         
            return commonService.GetResultNoPage<ReconnaissanceInfo>(queryUrl, strParameters, ref lInfo, ref messageInfo);
        }

        internal bool SaveTenderExplorationResponse(string noticeId, SeeReplyInfo seeReplyInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            string queryUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GettenderExplorationResponseUrl(), "saveTenderExplorationResponse");
            // Reply fields fill the placeholders in order, and a null field becomes empty text,
            // since string.Format writes null arguments as empty.
            string strParameters = string.Format("&userName={0}&accessToken={1}&noticeId={2}&linkerName={3}&linkerTel={4}&post={5}&isAttend={6}&isSig={7}&signType={8}&remark={9}", Consts.MeberShip.LoginAccount.UserName, Consts.MeberShip.LoginAccount.AccessToken, noticeId, seeReplyInfo.LinkerName, seeReplyInfo.LinkerTel, seeReplyInfo.Post, seeReplyInfo.IsAttend, seeReplyInfo.IsSig, seeReplyInfo.SignType, seeReplyInfo.Remark);
            // Returns only success as a bool, while the details come back through lInfo and
            // messageInfo.
            return commonService
                .GetResult(queryUrl, strParameters, ref lInfo,ref messageInfo);
        }

        /// <summary>
        /// 踏勘回复  信息
        /// </summary>
        internal SeeReplyInfo GetTenderExplorationResponseByNoticeId(string Id, ref string lInfo)
        {
            string queryUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GettenderExplorationResponseUrl(), "getTenderExplorationResponseByNoticeId");
            string strParameters = string.Format("&userName={0}&accessToken={1}&noticeId={2}", Consts.MeberShip.LoginAccount.UserName, Consts.MeberShip.LoginAccount.AccessToken, Id);

            // This first object is replaced by the service result in the next statement.
            SeeReplyInfo model = new SeeReplyInfo();
            model = commonService
                .GetResultNoPage<SeeReplyInfo>(queryUrl, strParameters, ref lInfo);
            // A null result is swapped for an empty model, so callers can read its fields without
            // a null check. For example, if the service returns null, the caller still gets a new
            // SeeReplyInfo with default field values.
            if (model == null)
            {
                model = new SeeReplyInfo();
            }
            return model;

        }

    }
}
