/*
 * A lazily created singleton controller serves the bank flow screen: on first access it builds a
 * service proxy and loads a config file found beside the assembly. It then queries a remote
 * endpoint for bank flow entries that match an amount, goods type and stage, ten to a page, and
 * reads a column layout from an XML file. Both queries log any failure and return an empty result
 * instead of throwing.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.ObjectListViewExColumnLoad.Model;
using WELRITEC.Order.BankFlow.Models;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace WELRITEC.Order.BankFlow.Controller
{
    /// <summary>
    /// 业务逻辑处理
    /// </summary>
    internal class BankFlowController
    {
        private static readonly object _obj = new object();
        private static BankFlowController instance = null;
        private readonly ICommonServiceNormal commonServiceNormal;
        private GetConfigFile getConfigFile = null;
        public static BankFlowController Instance
        {
            get
            {
                // The first check skips the lock once the instance exists. The second check,
                // inside the lock, stops two threads that both saw null from each creating an
                // instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BankFlowController();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 建立配置文件类
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is resolved from the assembly's directory, not the working directory.
            // Calling this again replaces the previous config object.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\BankFlow.config"));
        }

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private BankFlowController()
        {
            // The proxy is created before the config is loaded, so every call made through
            // Instance finds both ready.
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }
        /// <summary>
        /// 获取银行流水
        /// </summary>
        /// <param name="bankFlowInfo"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<BidtFeeBankEntryDailyBill> GetBankFlowList(BankFlowInfo bankFlowInfo,string pageNo, PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // The list starts empty so that, if the request throws, the caller gets an empty list
            // rather than null.
            List<BidtFeeBankEntryDailyBill> queryBankFlowListInfos = new List<BidtFeeBankEntryDailyBill>();
            try
            {
                string url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBankFlowUrl(), "queryMatchingBankFlowList");
                // The page size is fixed at 10, and the user name and token are read from the
                // current login on every call.
                string param = string.Format("&userName={0}&accessToken={1}&amount={2}&goodsType={3}&pageNo={4}&pageSize=10&stageId={5}", Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                        Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, bankFlowInfo.Amount, bankFlowInfo.GoodsType,pageNo,bankFlowInfo.StageId);
                // messageInfo is passed on by ref, so the caller sees any change to it. pageInfo
                // is this method's own copy of the reference, so if the call replaces it, the
                // caller does not see the new object.
                queryBankFlowListInfos = commonServiceNormal.GetResult<List<BidtFeeBankEntryDailyBill>>(url, param, ref pageInfo, ref messageInfo);
            }
            catch (Exception ex)
            {
                // The exception is only logged here, and messageInfo is left as the call set it.
                LogHelper.WriteLog("银行流水-获取流水列表失败", ex);
            }
            return queryBankFlowListInfos;
        }

        public CustomTable GetTableColumns()
        {
            CustomTable ct = new CustomTable();
            try
            {
                // If the file is missing or malformed, the empty CustomTable created above is
                // returned.
                ct = XmlSerializerHelper.DeserializerFromFile<CustomTable>(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\BankFlowTableXml.xml"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("反序列化BankFlowTable异常：", ex);
            }
            return ct;
        }
    }
}
