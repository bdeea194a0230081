/*
 * Provides one lazily created controller that sets up file uploads and calls the clarification
 * services for questions, addenda, receipts and bid clarifications. Each service method joins a
 * base URL from SystemConfigManager with a method path and builds an &-prefixed parameter string
 * holding the current account's name and access token. Both go to the common service, whose bool
 * or list result is returned. None of these methods catch exceptions, so service or data errors
 * reach the caller. Most methods fall back to empty credentials when no login account is set, but
 * GetObjectionList and GetClarifyAddendumList read the account's fields directly.
 */
using Comm.Library.FileTransferV3;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyService.Model;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    public class ProjectController
    {
        /// <summary>
        /// Holds the most recent uploader built by UploadInquireCompareFile; each call replaces it.
        /// </summary>
        private IUploadFile _fileUpload;
        private static object _obj = new object();
        private static ProjectController instance = null;

        /// <summary>
        /// Double-checked locking creates one shared controller; the inner check stops two racing
        /// threads from each building one.
        /// </summary>
        public static ProjectController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ProjectController();
                        }
                    }
                }

                return instance;
            }
        }

        private ProjectController()
        {
            commonService = CommonServiceNormalFactory.GetCommonService();
        }

        private ICommonServiceNormal commonService = null;

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileType">文件类型</param>
        /// <param name="fileName">文件路径</param>
        /// <returns>上传接口</returns>
        public IUploadFile UploadInquireCompareFile(string fileType, string fileName, string userName, string accessToken, string password, string relationId, string tenderNo, string tenderNoNumber)
        {
            string uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // A ? is appended before the parameters, so the configured upload URL must carry no
            // query string of its own; the values are placed into the format in the order
            // fileType, userName, accessToken, password, relationId, tenderNo, tenderNoNumber.
            uploadUrl = uploadUrl + string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}&tenderNoNumber={6}", fileType, userName, accessToken, password, relationId, tenderNo, tenderNoNumber);

            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, threadCount, retryTimes, "");
            return _fileUpload;
        }

        /// <summary>
        /// 获取文件在本地客户端保存的目录
        /// </summary>
        /// <returns>目录</returns>
        public string GetLocalProjectPath()
        {

            // A trailing platform separator is added so callers can append a file name directly,
            // and the folder is created on first use so later writes do not fail on a missing
            // directory.
            string protocolPath = ApplicationConsts.GetApplicationProjectDataPath();
            protocolPath = protocolPath + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(protocolPath)) Directory.CreateDirectory(protocolPath);

            return protocolPath;
        }

        /// <summary>
        /// Sends the same question-list request as ObjectionClarifyController.GetQuestionLists, but
        /// a missing login account or a service error is thrown to the caller instead of becoming
        /// null.
        /// </summary>
        internal List<Question> GetObjectionList(string tenderNoNumber, string stageIds, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "listClarificationQuestionOfSupplierPages");
            string paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageIds + "&keyWord=" + keyWord + "&pageSize=" + pageSize + "&pageNo=" + pageNumber;

            return commonService.GetResult<List<Question>>(serviceUrl, paramUrl, ref pageInfo, ref lInfo, ref messageInfo);
        }

        internal bool SubmitQuestions(string tenderNoNumber, string fileId, string stageId, string linker, string linkerTel, string email, string title, List<QuestionDescribe> questionlist, string attachmentRelationId, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";
            string accessToken = "";
            // With no login account the request is still sent, with an empty userName and
            // accessToken.
            if (Consts.MeberShip.LoginAccount != null)
            {
                // The name sent as userName is the account's LoginAccount value, not its UserName.
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
            }
            // The question list is serialized to JSON with Newtonsoft and sent as the questionList
            // parameter, together with the contact details, the title and the attachment relation
            // id.
            string serialQuestionDescribe = Newtonsoft.Json.JsonConvert.SerializeObject(questionlist);

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifyServiceUrl(), "confirmClarificationQuestionComplete");
            string paramUrl = "&userName=" + userName + "&accessToken=" + accessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageId + "&linker=" + linker + "&linkerTel=" + linkerTel + "&email=" + email + "&title=" + title + "&questionList=" + serialQuestionDescribe + "&attachmentRelationId=" + attachmentRelationId;
            return commonService.GetResult(serviceUrl, paramUrl, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// Unlike GetClarifyAddendumLists, paging is sent only in the parameter string, not also as
        /// current and size on the URL.
        /// </summary>
        internal List<ClarifyAddendum> GetClarifyAddendumList(string tenderNoNumber, string stageIds, string keyWord, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryClarifySuspectedServiceUrl(), "listClarificationOfToolesPages");
            string paramUrl = "&userName=" + Consts.MeberShip.LoginAccount.UserName + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageIds + "&keyWord=" + keyWord + "&pageSize=" + pageSize + "&pageNo=" + pageNumber;

            return commonService.GetResult<List<ClarifyAddendum>>(serviceUrl, paramUrl, ref pageInfo, ref lInfo, ref messageInfo);
        }

        internal bool SentReceipt(string id, string receiptType, string relationId, string stageIds, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";
            string accessToken = "";
            string password = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                password = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetTenderClarificationReceiptUrl(), "confirmClarificationReceiptComplete");
            // A comma is appended after stageIds, so stage ids A,B are sent as A,B, with a
            // trailing comma; the relation id goes out as fileRelationId.
            string paramUrl = "&userName=" + userName + "&accessToken=" + accessToken + "&id=" + id + "&receiptType=" + receiptType + "&fileRelationId=" + relationId + "&stageIds=" + stageIds + ",";
            return commonService.GetResult(serviceUrl, paramUrl, ref lInfo, ref messageInfo);
        }

        internal bool SetClarifyAddendumReadStatus(string id, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";
            string accessToken = "";
            string password = "";

            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                password = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }

            // Only the addendum id, the user name and the token are sent to
            // readClarificationInfoOfSupplier.
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetClarificationSupplierUrl(), "readClarificationInfoOfSupplier");
            string paramUrl = "&userName=" + userName + "&accessToken=" + accessToken + "&id=" + id;
            return commonService.GetResult(serviceUrl, paramUrl, ref lInfo, ref messageInfo);
        }

        /// <summary>
        /// Uses the same bid manager list as ObjectionClarifyController.GetBidClarifyLists, but
        /// sends empty credentials when no one is logged in and does not catch errors.
        /// </summary>
        internal List<ClarifyLetter> GetClarifyLetterList(string tenderNoNumber, string stageIds, string keyword, string pageSize, string pageNo, ref PageInfo pageInfo, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";
            string accessToken = "";
            string password = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                password = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidClarificationOfBidManagerUrl(), "listBidClarificationOfBidManagerPages");
            string paramUrl = "&userName=" + userName + "&accessToken=" + accessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageIds=" + stageIds + "&keyWord=" + keyword + "&pageSize=" + pageSize + "&pageNo=" + pageNo;

            return commonService.GetResult<List<ClarifyLetter>>(serviceUrl, paramUrl, ref pageInfo, ref lInfo, ref messageInfo);
        }

        internal bool ClarificationSupplierComplete(string id, string relationId, ref string lInfo, ref MessageInfo messageInfo)
        {
            string userName = "";
            string accessToken = "";
            string password = "";
            if (Consts.MeberShip.LoginAccount != null)
            {
                userName = Consts.MeberShip.LoginAccount.LoginAccount;
                accessToken = Consts.MeberShip.LoginAccount.AccessToken;
                password = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            }

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidClarificationSupplierRecordUrl(), "confirmBidClarificationSupplierRecordComplete");
            // The id goes out as bidClarificationId and relationId as attachmentRelationId, with
            // the account name and token taken as in the methods above.
            string paramUrl = "&userName=" + userName + "&accessToken=" + accessToken + "&bidClarificationId=" + id + "&attachmentRelationId=" + relationId;
            return commonService.GetResult(serviceUrl, paramUrl, ref lInfo, ref messageInfo);
        }
    }
}
