/*
 * Client-side calls for the second bid price round and its bidder responses. Each remote call
 * joins a configured base URL with a method name and builds a form-style parameter string that
 * ends with or includes the current login's access token. It then hands both to the shared service
 * proxy, which returns either a typed result or a bool. File uploads and downloads go through
 * FileTransferFactory, with retry and thread counts read from configuration. A local text file
 * holds a single flag saying whether auto-reference of the previous price was set, and the file is
 * read back on demand. Callers reach all of this through the lazily created single instance.
 */
using System;
using System.Collections.Generic;
using WELRITEC.SecondPriceModels;
using WELRITEC.CommonMessage;
using System.IO;
using Comm.Net.Base;
using WELRITEC.CommonService;
using WELRITEC.BaseLibrary;
using WELRITEC.SecondPrice.Models;
using Comm.Library.Log;
using WELRITEC.Membership;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;

namespace WELRITEC.SecondPrice
{
    /// <summary>
    /// Has no instance state besides the proxy and TenderProject, so every call reads the base URLs
    /// and the access token afresh at the moment it runs.
    /// </summary>
    public class SecondPriceController
    {

        #region 单例模式
        /// <summary>
        /// Holds the single instance, which is created on first access to GetInstance.
        /// </summary>
        private static SecondPriceController secondPriceController = null;
        private static readonly object lockObj = new object();

        /// <summary>
        /// Checks for null both outside and inside the lock, so after creation a read takes no
        /// lock, and only one instance is built when two threads race on first access.
        /// </summary>
        public static SecondPriceController GetInstance
        {
            get
            {
                if (secondPriceController == null)
                {
                    // Serializes creation only; the second null check inside stops a thread that
                    // waited here from building a second controller.
                    lock (lockObj)
                    {
                        if (secondPriceController == null)
                        {
                            secondPriceController = new SecondPriceController();
                        }
                    }
                }
                return secondPriceController;
            }
        }
        #endregion

        /// <summary>
        /// 项目实体
        /// </summary>
        public TenderProjectPacks TenderProject
        { 
            get;
            set;
        }
        /// <summary>
        /// Created once in the private constructor and shared by every remote call of the instance.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;
        private SecondPriceController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }
        /// <summary>
        /// 投标人获取当前用户第二次报价省份列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<SecondPriceInfoForBidder> GetUserSecondBidPriceList(string tenderNoNumber, string stageId, ref MessageInfo messageInfo)
        {
            string lInfo = "";
            // The base URL comes from the second-bid-price setting, and the method name is joined
            // onto it as a path segment.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUrl(), "getUserSecondBidPriceList");
            // This string starts with "&", unlike most of the others here, and does not send
            // stageId.
            string postParams = "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            // lInfo is a local throwaway, so only messageInfo and the returned list reach the
            // caller.
            List<SecondPriceInfoForBidder> newSecondPrice = commonServiceNormal.GetResultNoPage<List<SecondPriceInfoForBidder>>(url, postParams, ref lInfo, ref messageInfo);
            return newSecondPrice;
        }
        /// <summary>
        /// 投标服务可以获取第N次报价的投标人信息
        /// </summary>
        /// <param name="offerTimes"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<Supplier> GetSupplierSecondBidPriceList(string offerTimes, string stageId, string tenderNoNumber, ref MessageInfo messageInfo)
        {
            string lInfo = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUrl(), "getSupplierSecondBidPriceList");
            // offerTimes selects which round of offers the supplier list is for.
            string postParams = "stageId=" + stageId + "&offerTimes=" + offerTimes + "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            List<Supplier> newSecondPrice = commonServiceNormal.GetResultNoPage<List<Supplier>>(url, postParams, ref lInfo, ref messageInfo);
            return newSecondPrice;
        }
        /// <summary>
        /// 申请报价授权码
        /// </summary>
        /// <param name="offerTimes"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="reVersion"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public SecondPriceApplyModel SecondBidPriceBidApply(string offerTimes, string stageId, string tenderNoNumber, string reVersion, ref string lInfo, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUrl(), "secondBidPriceBidApply");
            string postParams = "reVersion=" + reVersion + "&offerTimes=" + offerTimes + "&stageId=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
           // Here lInfo is the caller's, so any text the proxy writes into it is returned to the
           // caller alongside messageInfo.
           return commonServiceNormal.GetResultNoPage<SecondPriceApplyModel>(url, postParams, ref lInfo, ref messageInfo);
        }
        /// <summary>
        /// 确认报价
        /// </summary>
        /// <param name="fileRelationId"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="stageId"></param>
        /// <param name="offerTimes"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool ConfirmSecondBidPriceBidComplete(string fileRelationId, string sourceFileName, string offerTimes, string stageId, string tenderNoNumber, string reVersion, ref MessageInfo messageInfo)
        {
            string lInfo = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUrl(), "confirmSecondBidPriceBidComplete");
            string postParams = "reVersion=" + reVersion + "&fileRelationId=" + fileRelationId + "&sourceFileName=" + sourceFileName + "&offerTimes=" + offerTimes + "&stageId=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            // Uses GetResult rather than GetResultNoPage, so the caller gets only a bool success
            // flag and no payload.
            return commonServiceNormal.GetResult(url, postParams, ref lInfo, ref messageInfo);
        }
        /// <summary>
        /// 获取报价历史
        /// </summary>
        /// <param name="offerTimes"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <returns></returns>
        public List<SecondPriceViewModel> GetAllUserSecondBidPriceListByOfferTimes(string offerTimes, string stageId, string tenderNoNumber)
        {
            string lInfo = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUrl(), "getAllUserSecondBidPriceListByOfferTimes");
            string postParams = "offerTimes=" + offerTimes + "&stageId=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
               // A fresh MessageInfo is used and then dropped, so the caller cannot tell a failed
               // call from an empty history except by the returned value.
               MessageInfo temp = new MessageInfo() ;
               List<SecondPriceViewModel> ret = commonServiceNormal.GetResultNoPage<List<SecondPriceViewModel>>(url, postParams, ref lInfo, ref temp);
               return ret;
        }
        /// <summary>
        /// 上传二次报价承诺函
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="relationId"></param>
        /// <returns></returns>
        public IUploadFile UploadInquireCompareFile(string fileName, string tenderNo, string tenderNoNumber, string stageId, string relationId)
        {
            // This uses the separate upload base URL. The query is appended after "?&", and it
            // fixes fileType=bidFile and fileExt=zip, whatever the file is.
            string uploadUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUploadUrl(), "toolsUploadFile");
            uploadUrl += "?&tenderNo=" + tenderNo + "&tenderNoNumber=" + tenderNoNumber +"&stageIds="+
                stageId +"&fileRelationId="+relationId+"&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken +"&fileType=bidFile&fileExt=zip";
            // Both limits are read from configuration at each call and passed to the transfer
            // object. The upload itself starts only when the caller drives the returned
            // IUploadFile.
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            return FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, maxThreadCount, retryTimes, "");
        }
       
        /// <summary>
        /// 设置记录修改后信息
        /// </summary>
        /// <param name="secondPriceEditPath"></param>
        public void SetAutoRefPrePriceState(string secondPriceEditPath)
        {
            // The flag file lives directly in the given edit folder; GetAutoRefPrePriceState reads
            // the same path.
            string autoRefPrePriceFile = Path.Combine(secondPriceEditPath, "AutoRefPrePriceState.txt");
            // Opening with append false truncates any earlier content, so the file always ends up
            // holding exactly "true".
            using (StreamWriter sw = new StreamWriter(autoRefPrePriceFile, false))
            {

                // No method in this class writes any other value, so the flag can only be turned
                // on here.
                sw.Write("true");
                sw.Close();
            }
        }
        /// <summary>
        /// 获取记录修改后信息
        /// </summary>
        /// <param name="secondPriceEditPath"></param>
        /// <returns></returns>
        public bool GetAutoRefPrePriceState(string secondPriceEditPath)
        {
            // Must match the file name used by SetAutoRefPrePriceState.
            string autoRefPrePriceFile = Path.Combine(secondPriceEditPath, "AutoRefPrePriceState.txt");
            string s = "";
            try {
                // A missing file leaves s empty, which falls through to false below.
                if (File.Exists(autoRefPrePriceFile))
                {
                    string temp;

                    using (StreamReader sr = new StreamReader(autoRefPrePriceFile))
                    {
                        // Keeps only the last line read. For example, a file with lines "false"
                        // and "true" yields "true", while an empty file leaves s as "".
                        while ((temp = sr.ReadLine()) != null)
                        {
                            s = temp;
                        }
                    }
                }
            } catch (Exception e)
            {
                LogHelper.WriteLog("读取修改后路径出错", e);
            }

            // The comparison ignores case, so "True" or "TRUE" in the file also count as set; any
            // other text, including "true " with a trailing space, gives false.
            if (s.ToLower() == "true")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取二次报价是否结束标识
        /// </summary>
        /// <param name="offerTimes"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool GetSecondPriceEnd(string offerTimes, string stageId, string tenderNoNumber, ref MessageInfo messageInfo)
        {
            string lInfo = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetsecondBidPriceUrl(), "getSecondPriceEnd");

            string postParams = "offerTimes=" + offerTimes + "&stageId=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            // The service answers with a plain string code rather than a typed object.
            string end = commonServiceNormal.GetResultNoPage<string>(url, postParams, ref lInfo, ref messageInfo);
            // A null or empty answer, which is what a failed call yields here, is treated as "not
            // ended".
            if (string.IsNullOrEmpty(end))
            {
                return false;
            }
            else
            {
                // Only the exact code "01" means ended. For example, "00", "1" or " 01" all give
                // false.
                return end.Equals("01");
            }
        }
        /// <summary>
        /// 获取投标人答疑列表
        /// </summary>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="offerTimes"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<SecondPriceResponse> GetBidPriceUserResponseList(string stageId, string tenderNoNumber, string offerTimes, ref string lInfo, ref MessageInfo messageInfo)
        {
            // This uses the response service base URL rather than the second-bid-price one.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSecondPriceResponseUrl(), "getBidPriceUserResponseList");
            string postParams = "&stageId=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&offerTimes=" + offerTimes +
                "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            return commonServiceNormal.GetResultNoPage<List<SecondPriceResponse>>(url, postParams, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// 保存投标人答疑
        /// </summary>
        /// <param name="fileRelationId"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="offerTimes"></param>
        /// <param name="content"></param>
        /// <param name="answerFileName"></param>
        /// <param name="answerFileId"></param>
        /// <param name="lInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SaveOrUpdateBidPirceResponse(string fileRelationId, string stageId, string tenderNoNumber,
            string offerTimes, string content, string answerFileName, string answerFileId, ref string lInfo, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSecondPriceResponseUrl(), "saveOrUpdateBidPirceResponse");
            // The content and file name go into the string as they are, so the server receives
            // whatever characters the caller passes.
            string postParams = "&fileRelationId=" + fileRelationId + "&stageId=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&offerTimes=" +
                offerTimes + "&content=" + content + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken + "&answerFileName=" + answerFileName +
                "&answerFileId=" + answerFileId;
            return commonServiceNormal.GetResult(url, postParams, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// 上传答疑附件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileType"></param>
        /// <param name="relationId"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public IUploadFile UploadInquireCompareFile(string fileName, string fileType, string relationId, string stageId, string tenderNoNumber, string ext)
        {
            // Unlike the other upload, the configured URL is used as is without a method path, and
            // the query starts with a plain "?".
            string uploadUrl = SettingConfig.SystemConfigManager().GetUploadClarifyFileUrl();
            // fileExt is always sent as "zip" and mode as "01", whatever the ext argument holds.
            uploadUrl += "?fileType=" + fileType + "&fileRelationId=" + relationId + "&stageIds=" + stageId + "&tenderNoNumber=" + tenderNoNumber + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken + "&fileExt=" + "zip" + "&mode=01";
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            return FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, maxThreadCount, retryTimes, "");
        }

        /// <summary>
        /// 下载附件，用于下载公共附件、答疑附件
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public IDownloadFile DownloadFile(string downloadUrl, string savePath) 
        {
            // The token is appended with "&", so downloadUrl must already contain a query part for
            // accessToken to be read as a parameter.
            downloadUrl = downloadUrl + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // Argument order differs from the upload factory: the save path comes first, and no
            // final string argument is passed.
            return FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, retryTimes);
        }
    }
}
