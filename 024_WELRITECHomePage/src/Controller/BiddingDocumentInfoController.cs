/*
 * Serves the bidding-document part of the home page with two kinds of data: switches read from
 * Config\homepage.config next to the assembly, and remote calls to the bidding-document, order and
 * risk services. A single lazily created instance builds the service proxy and the config reader
 * once in its constructor, and every method afterwards reuses them. Remote methods build a query
 * string from the logged-in account's name and access token and join it to a method path on a base
 * URL from the system settings. Results and failures come back through MessageInfo and other ref
 * or out parameters. Most config getters log read errors and fall back to a default instead of
 * throwing.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.GlobalTimer;
using WELRITEC.HomePage.Common;
using WELRITEC.Membership;
using WELRITEC.Res;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Net.Base;
using Comm.Library.Log;

namespace WELRITEC.HomePage.Controller
{
    public class BiddingDocumentInfoController
    {
        /// <summary>
        /// Guards only the creation of the single instance, not any later method call.
        /// </summary>
        private static readonly object _obj = new object();//静态只读的私有锁

        private static BiddingDocumentInfoController instance = null;// 静态私有的类的变量  

        /// <summary>
        /// Double-checked creation. The outer test avoids taking the lock once the instance exists.
        /// The inner test stops two threads that both saw null from each building an instance.
        /// </summary>
        public static BiddingDocumentInfoController Instance//公共的static属性  
        {
            get
            {//双重锁定  
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BiddingDocumentInfoController();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Created once in the constructor. Every remote method in the class goes through this
        /// proxy.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;
        private string serviceNodeName = "service";
        GetConfigFile getConfigFile;
        /// <summary>
        /// Holds the raw config value read by FreeDocumentWriteContactInformation. It stays empty
        /// until that method has run.
        /// </summary>
        public string freeDocumentWriteContactInformation = ""; //免费标书需要去支付界面填写联系人和电话的配置
        /// <summary>
        /// Holds the raw config value cached by GetIsHNFreeDocument. It stays empty until that
        /// method has run.
        /// </summary>
        public string freeDocumentHN = ""; //是否是特定平台的免费标书

        /// <summary>
        /// Without an access modifier this constructor is private, so only Instance can create the
        /// object. The proxy is built first, then the config reader that every config getter
        /// depends on.
        /// </summary>
        BiddingDocumentInfoController()
        {
            commonServiceNormal = ServiceProxy.ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// count is sent as pageSize with pageNo fixed at "1", so the caller gets at most the first
        /// count documents. When no member is logged in, no request is made and the empty list is
        /// returned.
        /// </summary>
        internal List<BiddingDocument> GetBiddingDocumentList(string count, ref MessageInfo messageInfo)
        {
            List<BiddingDocument> bd = new List<BiddingDocument>();
            if (Consts.MeberShip != null)
            {
                string errMsg = "";
                PageInfo pageInfo = new PageInfo();
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getSupplierBiddingDocumentList");

                var param = "";

                string starttime = "";
                string endtime = "";

                // When a search start time is set, the request adds a time window that ends at the
                // current server time, formatted yyyy-MM-dd HH:mm:ss. Otherwise neither bound is
                // sent.
                if (!string.IsNullOrEmpty(Common.Consts.SearchStartTime))
                {
                    starttime = Common.Consts.SearchStartTime;
                    endtime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd HH:mm:ss");
                    // The values fill the placeholders by position. fileType is fixed at "00", and
                    // stageType, tenderNoNumber, keyWord and getState are sent empty.
                    param = string.Format("&userName={0}&accessToken={1}&fileType={2}&stageType={3}&tenderNoNumber={4}&keyWord={5}&pageSize={6}&pageNo={7}&getState={8}&startTime={9}&endTime={10}", Common.Consts.MeberShip.LoginAccount.LoginAccount, Common.Consts.MeberShip.LoginAccount.AccessToken
                        , "00", "", "", "", count, "1", "", starttime, endtime);
                }
                else
                {
                    param = string.Format("&userName={0}&accessToken={1}&fileType={2}&stageType={3}&tenderNoNumber={4}&keyWord={5}&pageSize={6}&pageNo={7}&getState={8}", Common.Consts.MeberShip.LoginAccount.LoginAccount, Common.Consts.MeberShip.LoginAccount.AccessToken
                        , "00", "", "", "", count, "1", "");
                }

               

                // The service may fill pageInfo and errMsg, but this method does not return either
                // of them. Only the list and messageInfo reach the caller.
                bd = commonServiceNormal.GetResult<List<BiddingDocument>>(url, param, ref pageInfo, ref errMsg, ref messageInfo);


            }
            return bd;
        }
        public void NewConfigFileClass()
        {
	        // The path is built from the folder of the assembly, not the process working
	        // directory. Calling this again replaces the reader with a fresh one.
	        getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\homepage.config"));
        }

        /// <summary>
        /// 服务费
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsServiceFee()
        {
            // This getter has no try block, so a read error propagates to the caller. The
            // comparison is case-sensitive: "true" gives true, while "True" gives false.
            var isServiceFee = getConfigFile.GetAppSettingsKeyValue("isServiceFee");
            if (!string.IsNullOrEmpty(isServiceFee))
            {
                return isServiceFee.Equals("true");
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否是按标段售卖的平台站点采购，其他站点按包售卖
        /// </summary>
        public bool SoldByStage()
        {
            try
            {
                var issoldbystage = getConfigFile.GetAppSettingsKeyValue("IsSoldByStage");
                if (!string.IsNullOrEmpty(issoldbystage))
                {
                    // Lower-casing first means "TRUE" and "True" both count as true. A missing key
                    // or a read error gives false.
                    return issoldbystage.ToLower().Equals("true");
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// 是否有购物车功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasShoppingCart()
        {
            try
            {
                var hasShoppingCart = getConfigFile.GetAppSettingsKeyValue("hasShoppingCart");
                if (!string.IsNullOrEmpty(hasShoppingCart))
                {
                    return hasShoppingCart.ToLower().Equals("true");
                }
                else
                {
                    // Unlike the other switches, this one defaults to true when the key is missing
                    // or cannot be read.
                    return true;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return true;//默认为true
            }
        }

        /// <summary>
        /// 弹框提示公开招标（异地评标专家受邀请情况）
        /// </summary>
        public bool OpenBidTip()
        {
            try
            {
                var openBidTip = getConfigFile.GetAppSettingsKeyValue("hasOpenBidTip");
                if (!string.IsNullOrEmpty(openBidTip))
                {
                    return openBidTip.ToLower().Equals("true");
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// 重新生成标段的标书包
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="stageId"></param>
        /// <param name="isReCreateStatus"></param>
        /// <param name="messageInfo"></param>
        internal void GetCreateStatus(string tenderId, string packId, string stageId, out string isReCreateStatus, ref MessageInfo messageInfo)
        {
            try
            {
                string errMsg = "";
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "reCreatePay");
                var param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, tenderId, packId, stageId);
                // Only the boolean outcome of the call is used; errMsg is not passed back to the
                // caller.
                var getResult = commonServiceNormal.GetResult(url, param, ref errMsg, ref messageInfo);
                if (getResult)
                {
                    // isReCreateStatus is assigned on every path: "01" when the call succeeds,
                    // "00" on failure or exception. Callers can read it without checking anything
                    // else.
                    isReCreateStatus = "01";
                }
                else
                {
                    isReCreateStatus = "00";
                    LogHelper.WriteLog("重新生成项目状态发生失败。");
                }
            }
            catch (Exception e)
            {
                isReCreateStatus = "00";
                LogHelper.WriteLog("重新生成项目状态发生错误：", e);
            }
        }

        /// <summary>
        /// 免费标书需要去支付界面填写联系人和电话的配置
        /// </summary>
        /// <returns></returns>
        public bool FreeDocumentWriteContactInformation()
        {
            try
            {
                freeDocumentWriteContactInformation = getConfigFile.GetAppSettingsKeyValue("FreeDocumentWriteContactInformation");
                // Any non-empty value counts as enabled, so even a value of "false" makes this
                // return true. The raw text stays in the public field.
                if (string.IsNullOrEmpty(freeDocumentWriteContactInformation))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取客户甲免费标书需要去支付界面填写联系人和电话的配置发生错误" + e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// 是否需要支付标书费
        /// </summary>
        /// <param name="packId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal string JudgeIsNeedPayDocument(string packId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null)
            {
                string errMsg = "";
                var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "judgeIsNeedPayDocumentPrice");
                var param = string.Format("&userName={0}&accessToken={1}&packId={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, packId);
                // Returns the isNeedPayDocumentPrice field of the response as a string. When no
                // member is logged in, it returns "" without calling the service.
                return commonServiceNormal.GetResultString(url, param, "isNeedPayDocumentPrice", ref errMsg, ref messageInfo);
            }
            return "";
        }

        /// <summary>
        /// 右下角是否显示客服帮助中心，而不是使用电子招标那边的服务中心
        /// if true 显示首页自己的客服帮助中心
        /// if false 使用电子招标的服务中心
        /// </summary>
        /// <returns></returns>
        public bool SetOnlineHelpCenter()
        {
            try
            {
                var onlineHelp = getConfigFile.GetAppSettingsKeyValue("OnlineHelpCenter");
                if (!string.IsNullOrEmpty(onlineHelp))
                {
                    return onlineHelp.ToLower().Equals("true");
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// 是否有黑名单限制功能
        /// </summary>
        /// <returns></returns>
        public string GetBlackLimitFunction()
        {
            try
            {
                // Returns the raw config text, leaving its meaning to the caller, or "" if the
                // read throws.
                return getConfigFile.GetAppSettingsKeyValue("hasBlackLimitFunction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有黑名单限制功能（客户丙）配置发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 是否有风控限制购买标书
        /// </summary>
        /// <returns></returns>
        public string GetLimitRiskToPurchaseDocFunction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("hasLimitRiskToPurchaseDocFunction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有风控限制购买标书（客户丙）配置发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 获取是否被风控拦截
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="messageInfo"></param>
        /// <param name="stus"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public bool LimitRiskToPurchaseDoc(string tenderId, ref MessageInfo messageInfo, ref string stus, ref string reason, ref string lInfo)
        {
            try
            {
                if (Consts.MeberShip != null)
                {
                    // The dictionary is seeded with the caller's current values under the keys the
                    // service fills. A key the service leaves out therefore keeps the caller's
                    // value.
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("stus", stus);
                    data.Add("reason", reason);
                    var url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetLimitRiskToPurchaseDocUrl(), "getRiskByPurchaseDoc");
                    var param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&orgCode={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderId, Consts.MeberShip.LoginAccount.OrgCode);
                    // lInfo takes the error-text slot of this GetResult overload, so any text the
                    // service reports there reaches the caller.
                    var getResult = commonServiceNormal.GetResult(url, param, ref lInfo, ref data, ref messageInfo);

                    if (getResult)
                    {
                        // Copies back only keys that are present and non-null. A null entry leaves
                        // the caller's original stus or reason unchanged.
                        if (data.ContainsKey("stus"))
                        {
                            if (data["stus"] != null)
                            {
                                stus = data["stus"].ToString();
                            }
                        }
                        if (data.ContainsKey("reason"))
                        {
                            if (data["reason"] != null)
                            {
                                reason = data["reason"].ToString();
                            }
                        }
                        return true;
                    }
                    else
                    {
                        // A message already set by the service is kept. The generic failure text
                        // is used only when MessageDesc is empty.
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = "请求是否被风控接口失败";
                        }
                        LogHelper.WriteLog("请求是否被风控接口失败");
                        stus = "";
                        reason = "";
                        return false;
                    }
                }
                else
                {
                    // When no member is logged in, the method returns false with no message, and
                    // stus and reason keep the caller's values.
                    return false;
                }
                
            }
            catch (Exception e)
            {
                // As on the failure path, an existing message wins over the exception text. stus
                // and reason are then cleared.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = e.Message;
                }
                stus = "";
                reason = "";
                LogHelper.WriteLog("请求是否被风控接口发生错误", e);
                return false;
            }
        }

        /// <summary>
        /// 获取标书是否有审核失败但过了招标文件获取截止时间还能购买的功能
        /// </summary>
        /// <returns></returns>
        public string GetOverdueCanBuyDocFunction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("hasOverdueCanBuyDocFunction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有审核失败记录但过了招标文件获取时间也能购买的功能配置发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 是否显示提示
        /// </summary>
        /// <returns></returns>
        public string GeIsShowTip()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("IsShowTip");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否显示提示功能配置发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        ///获取是否是特定平台的免费标书
        /// </summary>
        /// <returns></returns>
        public string GetIsHNFreeDocument()
        {
            try
            {
                // The value is cached in freeDocumentHN as well as returned, so later code can
                // read it without going back to the config file.
                freeDocumentHN = getConfigFile.GetAppSettingsKeyValue("getIsHNFreeDocument");
                return freeDocumentHN;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否是客户乙免费标书：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        ///是否有显示收款二维码的功能
        /// </summary>
        /// <returns></returns>
        public string GetHasShowPaymentQRcodeFunction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("hasShowPaymentQRcodeFunction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有显示收款二维码的功能配置发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 是否是平台使用费的功能
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingIsRXLMPlatformUsageFee()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("isRXLMPlatformUsageFee");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否是客户丁平台使用费的功能发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 获取查询时间的间隔范围
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingSearchForTimeInterval()
        {
            try
            {
                // Returned unparsed; the caller decides how to read the interval text. A read
                // error gives "".
                return getConfigFile.GetAppSettingsKeyValue("searchForTimeInterval");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取获取查询时间的间隔范围发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 右下角帮助中心配置图标为哪几个
        /// 数组
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingSetHelpImg()
        {
            try
            {
                // Returned as raw text even though it describes several icons. Splitting it into
                // items is left to the caller.
                return getConfigFile.GetAppSettingsKeyValue("setHelpImg");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取右下角帮助中心配置图标为哪几个发生错误：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 欢迎您后是否使用企业名称
        /// true 使用
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingWelcomeUsingCompanyName()
        {
            try
            {
                var WelcomeUsingCompanyName = getConfigFile.GetAppSettingsKeyValue("WelcomeUsingCompanyName");
                if (!string.IsNullOrEmpty(WelcomeUsingCompanyName))
                {
                    return WelcomeUsingCompanyName.ToLower().Equals("true");
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return false;
            }
        }

    }
}
