using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;

namespace WELRITEC.BiddingDocumentInfoV2.Controller
{
    /// <summary>
    /// 招标文件：模块开关（Config\BiddingDocumentInfoV2.config）与招标文件、订单、风控服务
    /// </summary>
    class BiddingDocumentController
    {
        private static readonly object _obj = new object();
        private static BiddingDocumentController instance = null;

        public static BiddingDocumentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BiddingDocumentController();
                        }
                    }
                }
                return instance;
            }
        }

        ICommonServiceNormal commonServiceNormal = null;
        GetConfigFile getConfigFile;
        /// <summary>
        /// 免费标书需要去支付界面填写联系人和电话的配置
        /// </summary>
        public string freeDocumentWriteContactInformation = "";
        /// <summary>
        /// 是否是特定平台的免费标书
        /// </summary>
        public string freeDocumentHN = "";

        private BiddingDocumentController()
        {
            commonServiceNormal = ServiceProxy.ServiceProxyFactory.Create();
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BiddingDocumentInfoV2.config"));
            freeDocumentHN = getConfigFile.GetAppSettingsKeyValue("freeDocumentHN");
        }

        /// <summary>
        /// 公告的招标文件
        /// </summary>
        internal List<BiddingDocument> GetBiddingDocumentList(string bulletinId, string tenderNoNumber, ref MessageInfo messageInfo)
        {
            return QueryBiddingDocumentList(string.Format("&bulletinId={0}&tenderNoNumber={1}", bulletinId, tenderNoNumber), ref messageInfo);
        }

        /// <summary>
        /// 邀请书的招标文件
        /// </summary>
        internal List<BiddingDocument> GetBiddingDocumentList(string inventId, ref MessageInfo messageInfo)
        {
            return QueryBiddingDocumentList(string.Format("&inventId={0}", inventId), ref messageInfo);
        }

        private List<BiddingDocument> QueryBiddingDocumentList(string condition, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null)
            {
                return new List<BiddingDocument>();
            }
            var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentList");
            var param = string.Format("&userName={0}&accessToken={1}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken) + condition;
            return commonServiceNormal.GetResult<List<BiddingDocument>>(url, param, ref messageInfo);
        }

        /// <summary>
        /// 附件名称是否脱敏（bidAttachmentStyle，同类标的控制器读同一开关）
        /// </summary>
        public bool GetAppSettingsOnlinName()
        {
            return SimilarSubjectMetterController.Instance.GetAppSettingsOnlinName();
        }

        public bool GetAppSettingsServiceFee()
        {
            return "true".Equals(getConfigFile.GetAppSettingsKeyValue("isServiceFee"));
        }

        public bool SoldByStage()
        {
            var issoldbystage = getConfigFile.GetAppSettingsKeyValue("IsSoldByStage");
            return !string.IsNullOrEmpty(issoldbystage) && issoldbystage.ToLower().Equals("true");
        }

        /// <summary>
        /// 有无购物车，未配置时为有
        /// </summary>
        public bool GetAppSettingsHasShoppingCart()
        {
            var hasShoppingCart = getConfigFile.GetAppSettingsKeyValue("hasShoppingCart");
            return string.IsNullOrEmpty(hasShoppingCart) || hasShoppingCart.ToLower().Equals("true");
        }

        /// <summary>
        /// 重新生成项目状态（isReCreateStatus：01 成功，00 失败）
        /// </summary>
        internal void GetCreateStatus(string tenderId, string packId, string stageId, out string isReCreateStatus, ref MessageInfo messageInfo)
        {
            isReCreateStatus = "00";
            try
            {
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "reCreatePay");
                var param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderId, packId, stageId);
                if (commonServiceNormal.GetResult(url, param, ref messageInfo))
                {
                    isReCreateStatus = "01";
                }
                else
                {
                    LogHelper.WriteLog("重新生成项目状态发生失败。");
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("重新生成项目状态发生错误：", e);
            }
        }

        public bool FreeDocumentWriteContactInformation()
        {
            freeDocumentWriteContactInformation = getConfigFile.GetAppSettingsKeyValue("FreeDocumentWriteContactInformation");
            return !string.IsNullOrEmpty(freeDocumentWriteContactInformation);
        }

        internal string JudgeIsNeedPayDocument(string packId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip == null)
            {
                return "";
            }
            var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "judgeIsNeedPayDocumentPrice");
            var param = string.Format("&userName={0}&accessToken={1}&packId={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, packId);
            return commonServiceNormal.GetResultString(url, param, "isNeedPayDocumentPrice", ref messageInfo);
        }

        /// <summary>
        /// 是否有黑名单限制功能（01 有）
        /// </summary>
        public string GetBlackLimitFunction()
        {
            return getConfigFile.GetAppSettingsKeyValue("hasBlackLimitFunction");
        }

        /// <summary>
        /// 是否有风控限制购买标书（01 有）
        /// </summary>
        public string GetLimitRiskToPurchaseDocFunction()
        {
            return getConfigFile.GetAppSettingsKeyValue("hasLimitRiskToPurchaseDocFunction");
        }

        /// <summary>
        /// 是否被风控：stus、reason 为平台的结论
        /// </summary>
        public bool LimitRiskToPurchaseDoc(string tenderId, ref MessageInfo messageInfo, ref string stus, ref string reason, ref string lInfo)
        {
            try
            {
                if (Consts.MeberShip == null)
                {
                    return false;
                }
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("stus", stus);
                data.Add("reason", reason);
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetLimitRiskToPurchaseDocUrl(), "getRiskByPurchaseDoc");
                var param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&orgCode={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderId, Consts.MeberShip.LoginAccount.OrgCode);
                if (commonServiceNormal.GetResult(url, param, ref lInfo, ref data, ref messageInfo))
                {
                    stus = data.ContainsKey("stus") && data["stus"] != null ? data["stus"].ToString() : stus;
                    reason = data.ContainsKey("reason") && data["reason"] != null ? data["reason"].ToString() : reason;
                    return true;
                }
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "请求是否被风控接口失败";
                }
                stus = "";
                reason = "";
                return false;
            }
            catch (Exception e)
            {
                if (messageInfo != null && string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = e.Message;
                }
                stus = "";
                reason = "";
                LogHelper.WriteLog("请求是否被风控接口发生错误", e);
                return false;
            }
        }
    }
}
