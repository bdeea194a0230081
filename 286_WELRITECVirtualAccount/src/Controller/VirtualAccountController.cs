/*
 * Sends the virtual-account module's requests to the server and returns their results, using one
 * lazily created instance. Most calls follow the same steps: join the configured virtual-account
 * service URL with a method path, and build a query string that starts with the logged-in account
 * name and access token. They then call the shared common service and copy the server's message
 * text into a ref string for the caller. Query values are placed with string.Format as given.
 * Pack-name lookup and file-upload setup are the exceptions, and the export code uses the
 * pack-name lookup to label pack codes.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.JsonHelper;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.VirtualAccount.Common;
using WELRITEC.VirtualAccountModels;
using System.Collections.Generic;

namespace WELRITEC.VirtualAccount.Controller
{
    public class VirtualAccountController
    {
        private ICommonServiceNormal commonService = null;
        private VirtualAccountController()
        {
            // The common service is created once and reused by every request method of the single
            // instance.
            commonService = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 当前项目详情
        /// </summary>
        public ProjectService.Model.TenderProjectPacks TenderProject { get; set; }

        private static object _obj = new object();
        private static VirtualAccountController instance = null;
        public static VirtualAccountController Instance
        {
            get
            {
                if (instance == null)
                {
                    // The lock with a second null check makes sure concurrent first reads build
                    // only one controller and one common service.
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new VirtualAccountController();
                        }
                    }

                }


                return instance;
            }
        }

        /// <summary>
        /// Each call to UploadFiles replaces this field, so it refers only to the most recent
        /// upload.
        /// </summary>
        private IUploadFile _fileUpload;

        /// <summary>
        /// 上传文件信息
        /// </summary>
        /// <param name="uploadFileInfo">上传文件信息</param>
        /// <returns></returns>
        public IUploadFile UploadFiles(UploadFileInfo uploadFileInfo)
        {
            string serviceUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // The query string begins with "?&", and every value, including the access token, is
            // placed by position. Placeholder {5} takes FileRelationId and {7} takes FileExt.
            serviceUrl = serviceUrl + string.Format("?&accessToken={0}&userName={1}&tenderNoNumber={2}&stageIds={3}&stageType={4}&fileRelationId={5}&fileType={6}&fileExt={7}",
                Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, uploadFileInfo.TenderNoNumber,
                uploadFileInfo.StageIds, uploadFileInfo.StageType, uploadFileInfo.FileRelationId,
                uploadFileInfo.FileType, uploadFileInfo.FileExt);
            int retry = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            // Retry count and thread count come from the system configuration on every call. The
            // upload interface is returned to the caller without any further call on it here.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(uploadFileInfo.FullFileName, serviceUrl, threadCount, retry, "");
            return _fileUpload;
        }

        /// <summary>
        /// 取包名
        /// </summary>
        /// <param name="packCode"></param>
        /// <param name="projectInfo"></param>
        /// <returns></returns>
        public string GetPackNameByPackCode(ProjectService.Model.TenderProjectPacks projectInfo, string packCode)
        {
            // There are three outcomes: a null project gives an empty string; a project with no
            // packs gives its tender name for any code; and a pack list with no PackId equal to
            // packCode gives an empty string. Matching is exact and case-sensitive, and the first
            // match wins.
            if (projectInfo == null)
            {
                return string.Empty;
            }
            //3解析出包
            if (projectInfo.PackInfoList != null && projectInfo.PackInfoList.Count > 0)
            {
                foreach (ProjectService.Model.PackInfo packInfo in projectInfo.PackInfoList)
                {
                    if (packInfo.PackId == packCode)
                    {
                        return packInfo.PackName;
                    }
                }
            }
            else
            {
                return projectInfo.TenderName;
            }

            return string.Empty;
        }

        /// <summary>
        /// 获取虚拟账户缴费信息
        /// </summary>
        /// <param name="virtualAccountInvoiceInfo"></param>
        /// <returns></returns>
        internal List<VirtualAccountInfo> GetVirtualAccountPayInfo(string tenderId, ref VirtualAccountInvoiceInfo virtualAccountInvoiceInfo, ref string lInfo)
        {
            MessageInfo messageInfo = new MessageInfo();
            string UserName = Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            string accessToken = Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            List<VirtualAccountInfo> list = null;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
    "bailfee/depositAccountController/getVirtualAccountPayInfo");

            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&tenderId={2}", UserName,
                accessToken, tenderId);
            string infoMess = commonService.GetResultString(serviceUrl, serviceServiceParam, ref messageInfo);

            if (!string.IsNullOrEmpty(infoMess))
            {

                // The indexers below require both invoiceInfo and accountList keys in the
                // response, and a missing key throws KeyNotFoundException out of this method.
                Dictionary<string, object> dict = JsonResolveTool.Deserialize<Dictionary<string, object>>(infoMess);

                if (dict != null)
                {
                    string invoice = dict["invoiceInfo"]?.ToString();
                    string account = dict["accountList"]?.ToString();
                    if (!string.IsNullOrEmpty(invoice))
                    {
                        virtualAccountInvoiceInfo = JsonResolveTool.Deserialize<VirtualAccountInvoiceInfo>(invoice);
                    }
                    else
                    {
                        // The ref argument is reset to null only when the response parsed and its
                        // invoiceInfo is empty. If the response string is empty or does not parse
                        // to a dictionary, the caller's value is left unchanged.
                        virtualAccountInvoiceInfo = null;
                    }

                    if (!string.IsNullOrEmpty(account))
                    {
                        list = JsonResolveTool.Deserialize<List<VirtualAccountInfo>>(account);
                    }
                }
            }

            lInfo = messageInfo.MessageDesc;

            return list;
        }

        /// <summary>
        /// 保存发票信息（保发票信息拿进来调用接口返回）
        /// </summary>
        /// <returns></returns>
        internal bool SaveTenderInvoiceInfo(string id, string tenderId,string tenderNo, string tenderName,string invoiceType,
            string invoiceTitle,string invoiceTax,string invoiceSendEmail,ref string Info)
        {
            MessageInfo messageInfo = new MessageInfo();
            bool reslut = false;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
        "invoice/tenderInvoice/saveTenderInvoiceInfo");

            // id is the last query parameter even though it is the first method parameter, so its
            // placeholder is {9}.
            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&tenderId={2}&tenderNo={3}" +
                "&tenderName={4}&invoiceType={5}&invoiceTitle={6}&invoiceTax={7}&invoiceSendEmail={8}&id={9}", 
                Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                     Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                     tenderId,tenderNo,tenderName,invoiceType,invoiceTitle,invoiceTax,invoiceSendEmail,id);

            // The bool result comes straight from the common service. Info gets the server's
            // message whether the call succeeds or fails.
            reslut = commonService.GetResult(serviceUrl, serviceServiceParam, ref messageInfo);

            Info = messageInfo.MessageDesc;

            return reslut;
        }

        /// <summary>
        /// 确认白名单
        /// </summary>
        /// <returns></returns>
        internal bool ConfirmWhitelist(string tenderId, string packId,
            string stageId, string groupNo, string tenderNoNumber,
            string payAccountName,string orgCode, string fileRelationId,
            string whitelistId, ref string Info)
        {
            MessageInfo messageInfo = new MessageInfo();
            bool reslut = false;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
        "whitelist/whitelist/confirmWhitelist");

            // Placeholder order differs from the parameter order: groupNo is {3}, packId is {4},
            // tenderNoNumber is {9}, and whitelistId is sent as id at {10}. Any edit must keep
            // each value aligned with its placeholder.
            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&tenderId={2}&groupNo={3}"+
                "&packId={4}&stageId={5}&payAccountName={6}&orgCode={7}&fileRelationId={8}&tenderNoNumber={9}&id={10}",
                 Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                     Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                     tenderId, groupNo,packId, stageId, payAccountName,
                     orgCode, fileRelationId, tenderNoNumber, whitelistId);

            reslut = commonService.GetResult(serviceUrl, serviceServiceParam, ref messageInfo);

            Info = messageInfo.MessageDesc;

            return reslut;
        }

        /// <summary>
        /// 确认退票收据
        /// </summary>
        /// <returns></returns>
        internal bool ConfirmRefundInvoice(string tenderId, string packId, string stageId, string groupNo,string tenderNoNumber,
            string refundInvoiceConfirmStatus, string docFeeId, ref string Info)
        {
            MessageInfo messageInfo = new MessageInfo();
            bool reslut = false;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
        "docfee/tenderFeeDocController/refundInvoiceConfirmeResult");

            // As in ConfirmWhitelist, groupNo comes before packId in the query, and tenderNoNumber
            // is {7}. Only the format string decides which value each parameter name gets.
            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&tenderId={2}&groupNo={3}" +
                    "&packId={4}&stageId={5}&refundInvoiceConfirmStatus={6}&tenderNoNumber={7}&docFeeId={8}",
                 Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                         Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                         tenderId, groupNo, packId, stageId, refundInvoiceConfirmStatus,
                         tenderNoNumber, docFeeId);

            reslut = commonService.GetResult(serviceUrl, serviceServiceParam, ref messageInfo);

            Info = messageInfo.MessageDesc;

            return reslut;
        }

        /// <summary>
        /// 发起电子保函申请
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="stageId"></param>
        /// <param name="Info"></param>
        /// <returns></returns>
        internal ElgApplyResult SendElgApply(string tenderId, string packId, string stageId, string supplierId,string systemCode, ref string Info)
        {
            MessageInfo messageInfo = new MessageInfo();

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
        "baohan/elgInfo/sendElgApply");

            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}" +
                    "&stageId={4}&supplierId={5}&systemCode={6}",
                         Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                             Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                             tenderId, packId, stageId, supplierId, systemCode);

            // This call writes Info itself through the ref argument, so unlike the other methods
            // the MessageInfo is not copied afterwards. The typed result is returned as the
            // service helper gives it.
            ElgApplyResult result = commonService.GetResultNoPage<ElgApplyResult>(serviceUrl, serviceServiceParam, ref Info, ref  messageInfo);

            return result;
        }

        /// <summary>
        /// 注销保函
        /// </summary>
        /// <param name="elgId"></param>
        /// <param name="Info"></param>
        /// <returns></returns>
        internal bool LogoffElg(string elgId, ref string Info)
        {
            MessageInfo messageInfo = new MessageInfo();
            bool result = false;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
        "baohan/elgInfo/returnElg");

            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&elgId={2}",
                         Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                             Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                             elgId);

            // The elgId is sent to the returnElg method path. Success is the bool from the common
            // service, with the message copied to Info.
            result = commonService.GetResult(serviceUrl, serviceServiceParam, ref messageInfo);

            Info = messageInfo.MessageDesc;

            return result;
        }

        /// <summary>
        /// Fetches the guarantee application's attachments for a tender, pack and stage. It returns
        /// null when the service gives back an empty string, and lInfo always receives the server
        /// message.
        /// </summary>
        internal List<AttachmentModels.AttachmentFile> GetElgApplyInfo(string tenderId, string packId,
                string stageId, ref string lInfo)
        {
            MessageInfo messageInfo = new MessageInfo();
            string UserName = Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            string accessToken = Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetVirtualAccountServiceUrl(),
    "baohan/elgInfo/getElgApplyInfo");

            string serviceServiceParam = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}", UserName,
                accessToken, tenderId, packId, stageId);

            // The "attachmentListGuarantee" field name goes to the service helper with the
            // request. The string returned is deserialized as a list of attachment files.
            string jsonStr = commonService.GetResultString(serviceUrl, serviceServiceParam, "attachmentListGuarantee",ref messageInfo);

            List<AttachmentModels.AttachmentFile> list = null;

            if (!string.IsNullOrEmpty(jsonStr))
            {
                list = JsonResolveTool.Deserialize<List<AttachmentModels.AttachmentFile>>(jsonStr);
            }

            lInfo = messageInfo.MessageDesc;

            return list;
        }

    }
}
