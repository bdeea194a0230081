/*
 * A single lazily created controller asks a remote service for the logged-in supplier's projects,
 * one page at a time. The non-generic method forwards to the generic one with TenderProjectPacks.
 * The generic method builds a form-style post body from the login account, access token, paging
 * and filter arguments, and sends it to the getSupplierProjectList endpoint through a service
 * proxy made once in the constructor. Paging data, text info and message info come back through
 * the ref parameters.
 */
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi
{
    public class NaviOfMyProjectController
    {
        private static NaviOfMyProjectController instance = null;
        private static readonly object _obj = new object();

        public static NaviOfMyProjectController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new NaviOfMyProjectController();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Created once in the private constructor and reused for every query.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        private NaviOfMyProjectController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 查询我的项目
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="keyWords"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageInfo"></param>
        /// <param name="info"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<TenderProjectPacks> GetMyProjectList(string pageNo, string pageSize, string keyWords, string startTime, string endTime, ref WELRITEC.BaseModel.PageInfo pageInfo, ref string info,ref MessageInfo messageInfo)
        {
            return GetMyProjectList<TenderProjectPacks>(pageNo, pageSize, keyWords, startTime, endTime, ref pageInfo, ref info, ref messageInfo);
        }

        /// <summary>
        /// 同上，项目为 T（非招标项目列表为 NonTenderTenderProjectPacks）
        /// </summary>
        public List<T> GetMyProjectList<T>(string pageNo, string pageSize, string keyWords, string startTime, string endTime, ref WELRITEC.BaseModel.PageInfo pageInfo, ref string info,ref MessageInfo messageInfo)
        {
            string url = "";
            url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetSupplierJoinProjectUrl(),
             "getSupplierProjectList");
            // Precondition: a member is logged in, because LoginAccount's name and token are read
            // directly. The arguments go into the body as given.
            string postData = string.Format("&userName={0}&accessToken={1}&pageNo={2}&pageSize={3}&keyword={4}&startTime={5}&endTime={6}",
                    Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,pageNo,pageSize,
                    keyWords,startTime,endTime);

            // The response is deserialized as List<T>, so T has to match the item shape the
            // endpoint returns.
            return commonServiceNormal.GetResult<List<T>>(url, postData, ref pageInfo, ref info, ref messageInfo);
        }
    }
}
