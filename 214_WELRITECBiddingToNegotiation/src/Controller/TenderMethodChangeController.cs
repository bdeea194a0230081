/*
 * Fetches the packs of a tender from the remote service for the tender-to-negotiation list and
 * formats each pack's operation status. The list request sends the logged-in account's access
 * token and the tender number to the configured tender-method-change service. The status text is
 * built from the pack's operate code and operation time.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingToNegotiation.Common;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BiddingToNegotiation.Controller
{
    /// <summary>
    /// 投标方式变更模块相关操作
    /// </summary>
    public class TenderMethodChangeController
    {
        #region 单实例

        private static readonly object _obj = new object();
        private static TenderMethodChangeController instance = null;
    

        public static TenderMethodChangeController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new TenderMethodChangeController();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// This proxy is created once in the constructor and used for the list request.
        /// </summary>
        private readonly ICommonServiceNormal commonServiceNormal;

        private GetConfigFile getConfigFile;

        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\BiddingToNegotiation.config"));
        }

        

        /// <summary>
        /// 构造函数
        /// </summary>
        private TenderMethodChangeController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// 获取招标转谈判列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<PackInfo> GetTenderMethodChangeList(string tenderNoNumber, ref MessageInfo messageInfo)
        {
            try
            {
                // The endpoint name is appended to the configured tender-method-change service
                // base URL.
                var urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderMethodChangeUrlServiceUrl(), "querySupplierConfirmChangeList");
                var parames = string.Format("&accessToken={0}&tenderNoNumber={1}", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,tenderNoNumber);
                // The response is deserialized into a list of PackInfo. If an exception is caught,
                // the method returns null.
                return commonServiceNormal.GetResult<List<PackInfo>>(urlPath, parames, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("项目管理-获取招标转谈判列表失败", ex);
            }
            return null;
        }

        internal string GetTenderMethodOperateTimeStr(PackInfo packInfo)
        {
            // The codes match the operate values sent elsewhere: "01" is agreement and "02" is
            // refusal. For example, "02" gives the localized "zbztp-yijujue" text ("已拒绝，操作时间:")
            // followed by OperateTime. Any other code returns the time alone.
            switch (packInfo.TenderMethodChangeOperate)
            {
                case "01":
                    return Consts.GetLangHelperInstance().GetValueByKey("zbztp-yitongyi", "已同意，操作时间:") + packInfo.OperateTime;
                case "02":
                    return Consts.GetLangHelperInstance().GetValueByKey("zbztp-yijujue", "已拒绝，操作时间:") + packInfo.OperateTime;
                default:
                    return packInfo.OperateTime;
            }
        }

      
    }
}
