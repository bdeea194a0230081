/*
 * Wraps the remote procurement order services used by the supplier-side order screens: paged order
 * lists, one order's detail and product lines, marking an order received, and listing files
 * attached to a business record. Each service method first checks that Consts.MeberShip has a
 * logged-in account. It then builds a URL from a SettingConfig base URL plus a method path and
 * formats a form-style body carrying the user name and access token. Both go to
 * ICommonServiceNormal, and on failure the method logs and returns null or false. The controller
 * is reached through a lazily created static Instance, whose constructor creates the service proxy
 * and loads a config file that lies next to the assembly.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Membership;
using WELRITEC.ProcurementOrderManagement.Common;
using WELRITEC.ProjectManager.NonTender.Models;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.ProcurementOrderManagement.Controller
{
    internal class OrderManagementController
    {
        /// <summary>
        /// Assigned by NewConfigFileClass during construction; GetAppSettingsTenderMethod reads its
        /// settings from it.
        /// </summary>
        private GetConfigFile getConfigFile;
        private IDownloadFile _fileDownload;
        public static IMemberShip _meberShip;

        /// <summary>
        /// Lock object used by Instance while it creates the controller.
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// 单例
        /// </summary>
        private static OrderManagementController instance = null;

        /// <summary>
        /// Created on first read and then reused, so the service proxy and config file are set up
        /// once for the process.
        /// </summary>
        public static OrderManagementController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new OrderManagementController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The proxy from ServiceProxyFactory, created once in the constructor and used by every
        /// remote call in this class.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;

        public static List<Control> contrl = new List<Control>();

        private string configFilePath = "";
        private string serviceNodeName = "service";

        /// <summary>
        /// The constructor is private, so the controller is built only through Instance.
        /// NewConfigFileClass has to run here, before any call to GetAppSettingsTenderMethod.
        /// </summary>
        private OrderManagementController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        #region 公共方法
        /// <summary>
        /// 发送消息到Main
        /// </summary>
        internal void SendMessageToMain()
        {
            // When no user is logged in, nothing is sent. Consts.Host is dereferenced directly, so
            // it must be set before this method is called.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                BroadcastMsg sendMsg = new BroadcastMsg();
                sendMsg.SenderName = "WELRITEC.ProcurementProjectView";
                sendMsg.Data = "welritec_projectmanager_nontender";
                sendMsg.Action = "enterDetail";

                // The sender name, data and action are fixed literals, and the host delivers the
                // message through SendBroadcast.
                Consts.Host.SendBroadcast(sendMsg);
            }
        }
        #endregion
        #region 私有方法
        public void NewConfigFileClass()
        {
            // The path points into the Config subfolder beside the running assembly's file. The
            // literal contains a backslash separator.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\ProcurementOrderManagement.config"));
        }

        public string GetAppSettingsTenderMethod()
        {
            // The value is a comma-separated list of code|label pairs, as the fallback shows; the
            // first pair uses the code "all".
            string result = getConfigFile.GetAppSettingsKeyValue("tenderMethod");
            // A missing key and an empty value both fall back to the built-in list, so the caller
            // always gets a non-empty string.
            if (string.IsNullOrEmpty(result))
            {
                result = "all|全部,11|询价,12|单一来源,13|竞争性谈判,14|竞价";
            }
            return result;
        }

        #endregion

        #region 采购订单

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageNo"></param>
        /// <param name="moneyLow"></param>
        /// <param name="moneyMax"></param>
        /// <param name="serchStarTime"></param>
        /// <param name="serchEndTime"></param>
        /// <param name="orderCode"></param>
        /// <param name="strOrderName"></param>
        /// <param name="purchaseDepartName"></param>
        /// <param name="purchaseDepartExecuteName"></param>
        /// <param name="tenderMethod"></param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<OrderInfo> GetOrderInfoList(string pageSize, string pageNo, string moneyLow, string moneyMax,
            string serchStarTime, string serchEndTime, string orderCode, string strOrderName,
            string purchaseDepartName, string purchaseDepartExecuteName, string tenderMethod, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            // Without a logged-in account, no request is sent and null is returned. In that case
            // pageInfo and messageInfo are left exactly as the caller passed them.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string msg = "";
                string URL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementOrderInfoServiceUrl(), "listSupplierProcurementOrderPages");
                // The body is a form-style string that starts with "&", and each argument fills
                // its placeholder in order. For example, moneyLow and moneyMax become the order
                // total range, and purchaseDepartExecuteName is sent as sourcingDepartName.
                string postData = string.Format("&userName={0}&accessToken={1}&pageSize={2}&pageNo={3}&orderTotalMoney_begin={4}&orderTotalMoney_end={5}"
                            + "&createTime_begin={6}&createTime_end={7}&orderCode={8}&orderName={9}&purchaseDepartName={10}"
                            + "&sourcingDepartName={11}&tenderMethod={12}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken
                            , pageSize, pageNo, moneyLow, moneyMax, serchStarTime, serchEndTime,
                            orderCode, strOrderName, purchaseDepartName, purchaseDepartExecuteName, tenderMethod);

                // GetResult fills pageInfo with paging data and msg with the service's message; a
                // null list is treated as failure.
                List<OrderInfo> listProjectInfo = commonServiceNormal.GetResult<List<OrderInfo>>(URL, postData, ref pageInfo, ref msg, ref messageInfo);

                if (listProjectInfo != null)
                {
                    return listProjectInfo;
                }
                else
                {
                    LogHelper.WriteLog("采购-获取订单列表失败:" + msg);
                }
            }
            // Reached both when nobody is logged in and when the service returned null, so the
            // return value alone does not show which case happened.
            return null;
        }

        /// <summary>
        /// 获取订单详情
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="messageInfo"></param> 
        /// <returns></returns>
        internal OrderInfo GetOrderDetail(string orderId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string msg = "";
                string URL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementOrderInfoServiceUrl(), "queryProcurementOrderInfo");
                // orderId is sent twice, once in the query string and once in the body.
                URL = URL + "?orderId=" + orderId;

                string postData = string.Format("&userName={0}&accessToken={1}&orderId={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                    orderId);

                // GetResultNoPage is used because a single order comes back with no paging data.
                OrderInfo orderinfo = commonServiceNormal.GetResultNoPage<OrderInfo>(URL, postData, ref msg, ref messageInfo);

                if (orderinfo != null)
                {
                    return orderinfo;
                }
                else
                {
                    LogHelper.WriteLog("采购-获取订单详情失败:" + msg);
                }
            }
            return null;
        }
        /// <summary>
        /// 获取订单商品列表
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<ProductInfo> GetOrderProductList(string orderId, string pageSize, string pageNo, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string msg = "";
                // Uses the order product service base URL instead of the order info one.
                string URL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderProductServiceUrl(), "listProcurementOrderProductPages");

                string postData = string.Format("&userName={0}&accessToken={1}&pageSize={2}&pageNo={3}&orderId={4}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken
                            , pageSize, pageNo, orderId);

                // Paging for the product lines comes back through pageInfo, in the same way as for
                // the order list.
                List<ProductInfo> listProductInfo = commonServiceNormal.GetResult<List<ProductInfo>>(URL, postData, ref pageInfo, ref msg, ref messageInfo);

                if (listProductInfo != null)
                {
                    return listProductInfo;
                }
                else
                {
                    LogHelper.WriteLog("采购-获取订单列表失败:" + msg);
                }
            }
            return null;
        }
        /// <summary>
        /// 供应商接收订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal bool SupplierReceivingOrder(string orderId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string msg = "";
                string URL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementOrderInfoServiceUrl(), "supplierReceivingOrders");
                URL = URL + "?orderId=" + orderId;

                string postData = string.Format("&userName={0}&accessToken={1}&orderId={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                    orderId);

                // The service's boolean is returned as is. Unlike the fetch methods, nothing is
                // logged here on false.
                bool b = commonServiceNormal.GetResult(URL, postData, ref msg, ref messageInfo);

                return b;
            }
            return false;
        }
        #endregion
        #region 附件相关

        /// <summary>
        /// 获取采购文件目录
        /// </summary>
        /// <param name="fileTypeProcfile"></param>
        /// <param name="bizId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ProcurementFile> GetProcurementFileList(string fileTypeProcfile, string bizId, ref MessageInfo messageInfo)
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string msg = "";
                // Uses the upload/download service base URL.
                string URL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProcurementUpDownloadServiceUrl(), "getFileDetail");
                // fileType and bizId are sent in both the query string and the body.
                URL = URL + "?fileType=" + fileTypeProcfile + "&bizId=" + bizId;

                string postData = string.Format("&userName={0}&accessToken={1}&fileType={2}&bizId={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken,
                    fileTypeProcfile, bizId);

                List<ProcurementFile> lstProcurementFile = commonServiceNormal.GetResultNoPage<List<ProcurementFile>>(URL, postData, ref msg, ref messageInfo);

                // An empty list is handled like a failure: it is logged and null is returned.
                // Callers therefore get a list only when at least one file exists.
                if (lstProcurementFile != null && lstProcurementFile.Count > 0)
                {
                    return lstProcurementFile;
                }
                else
                {
                    LogHelper.WriteLog("采购--获取" + fileTypeProcfile + "文件失败:" + msg);
                }
            }
            return null;
        }

        #endregion
    }
}
