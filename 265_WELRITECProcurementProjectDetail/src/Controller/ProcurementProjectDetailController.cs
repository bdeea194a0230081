using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ServiceProxy;

namespace WELRITEC.ProcurementProjectDetail.Controller
{
    /// <summary>
    /// 采购项目详情的平台请求
    /// </summary>
    internal class ProcurementProjectDetailController
    {
        private static readonly object _obj = new object();
        private static ProcurementProjectDetailController instance = null;
        private readonly ICommonServiceNormal commonServiceNormal;

        private ProcurementProjectDetailController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        public static ProcurementProjectDetailController Instance
        {
            get
            {
                lock (_obj)
                {
                    if (instance == null)
                        instance = new ProcurementProjectDetailController();
                }
                return instance;
            }
        }

        /// <summary>
        /// 供应商的采购公告（tenderType 01 为邀请，其它为公告）及其变更；失败时为 null，原因在 messageInfo
        /// </summary>
        internal NonTenderBulletinInfo GetSupplierBulletinListByTenderNoNumber(string tenderType, string packId, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            Membership.IMemberShip account = Membership.Membership.GetIMemberShip();
            if (account == null || account.LoginAccount == null)
                return null;
            string baseUrl = tenderType == "01" ? SettingConfig.SystemConfigManager().GetProcurementInventServiceUrl()
                : SettingConfig.SystemConfigManager().GetProcurementBulletinServiceUrl();
            string url = URIUtils.CombineUrlAndMethodPath(baseUrl, "getSupplierBulletinListByTenderNoNumber");
            string param = string.Format("&userName={0}&accessToken={1}&packId={2}&tenderType={3}",
                account.LoginAccount.LoginAccount, account.LoginAccount.AccessToken, packId, tenderType);
            string info = "";
            NonTenderBulletinInfo result = commonServiceNormal.GetResult<NonTenderBulletinInfo>(url, param, ref pageInfo, ref info, ref messageInfo);
            if (result == null)
                LogHelper.WriteLog("采购项目详情-获取公告失败:" + info);
            return result;
        }
    }
}
