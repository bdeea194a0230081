/*
 * Wraps the bid opening service and the file transfer factory behind one shared instance. Each
 * service call fills in the login account, password, access token, tender number, stage types and
 * tender number index from Consts. Callers pass only the pack code, the stage id and values
 * specific to the call, so Consts must be filled before any call. Service messages come back
 * through the ref lInfo string. Transfer objects use the thread count and retry count read from
 * SystemConfigManager.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using WELRITEC.BidOpeningService;
using WELRITEC.BatchPacksBidOpening.Common;
using WELRITEC.BatchPacksBidOpening.View;
using Comm.Library.FileTransfer;

//本方法用于封装与服务器的交互
//提供调用服务器的方法和控制连接的方法
//独立接口，不涉及具体实现
namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    public class ServiceController
    {
        /// <summary>
        /// Created on demand by Instance. The constructor is private, so all callers share this
        /// object and its service client.
        /// </summary>
        private static ServiceController _instance = null;

        private Comm.Library.FileTransfer.IDownloadFile _fileDownload = null;
        private Comm.Library.FileTransfer.IUploadFile _fileUpload = null;

        /// <summary>
        /// The service client is taken from the factory once, when the single instance is built.
        /// </summary>
        private WELRITEC.BidOpeningService.IBidOpeningService _bidopeningServce = WELRITEC.BidOpeningService.BidOpeningServiceFactory.GetBidOpeningService();
        private ServiceController()
        {
        }

        public static ServiceController Instance()
        {
            // The first call creates the instance, and later calls return the same one.
            if (_instance == null) _instance = new ServiceController();
            return _instance;
        }

        public bool SubmitBidOpeningResult(string packCode, string stageId, string resultType,ref string lInfo)
        {
            return _bidopeningServce.SubmitBidOpeningResult(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId, Consts.TenderNoNumber, resultType, Consts.BidOpeningStageType, ref lInfo);
        }

        public string GetSupplierBidOpeningFileUrl(string packCode, string stageId, string fileFrom,ref string lInfo)
        {
            return _bidopeningServce.GetSupplierBidOpeningFileUrl(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId, Consts.TenderNoNumber, fileFrom, Consts.BidOpeningStageType,ref lInfo);
        }

        public BidPriceInfoList GetSupplierBidPrice(string packCode, string stageId, ref string lInfo)
        {
            // The service returns XML text that is deserialized into a BidPriceInfoList. If
            // deserializing throws, the error is logged and null is returned, so callers must
            // check for null.
            string retVal = _bidopeningServce.GetSupplierBidPrice(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId, Consts.TenderNoNumber, Consts.BidOpeningStageType,ref lInfo);
            try
            {
                return XmlSerializerHelper.Deserializer<BidPriceInfoList>(retVal);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }
            return null;
        }

        public BidOpeningFileBaseInfoList GetBidOpeningFileInfo(string packCode, string stageId, ref string lInfo)
        {
            return _bidopeningServce.GetBidOpeningFileInfo(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId, Consts.TenderNoNumber, Consts.BidOpeningStageType, ref lInfo);
        }

        public bool BatchBidOpeningSign(string tenderNo, string packCodes, string stageIds, string tenderNoNumber, string organizationName, string legalAgent, string telephoneNumber, string post, string remark, string caType, string email, ref string lInfo)
        {
            // Unlike the other calls, the tender number and tender number index come from the
            // arguments instead of Consts. packCodes and stageIds carry several packs in one
            // request.
            return _bidopeningServce.BatchBidOpeningSign(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, tenderNo, packCodes, Consts.StageType,
                stageIds, tenderNoNumber, organizationName, legalAgent, telephoneNumber, post, remark, caType, Consts.BidOpeningStageType, email,ref lInfo);
        }

        public BidOpeningSignInfo GetBidOpeningSignInfo(string packCode, string stageId, ref string lInfo)
        {
            return _bidopeningServce.GetBidOpeningSignInfo(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId, Consts.TenderNoNumber, Consts.BidOpeningStageType, ref lInfo);
        }

        public bool SubmitCAInOutStatus(string caStatus)
        {
            /**************************
            ** CA in or out
            ***********************/
            PackInfo info = Consts.DefaultPackInfo;
            // When no default pack is set, the first pack in PackInfoList is used instead.
            if (null == info)
            {
                info = Consts.PackInfoList[0];
            }
            // Messages from the service for this call are not passed back to the caller.
            string lInfo = "";
            return _bidopeningServce.SubmitCAInOutStatus(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, info.PackCode, Consts.StageType, Consts.GetStageId(info), Consts.TenderNoNumber, Consts.BidOpeningStageType, caStatus, ref lInfo);
        }

        public List<BidOpeningNoticeInfo> GetBidOpeningNoticeList(string lastTime, ref string lInfo)
        {
            PackInfo info = Consts.DefaultPackInfo;
            // Uses the same default-pack fallback as SubmitCAInOutStatus. lastTime is passed on to
            // the service unchanged.
            if (null == info)
            {
                info = Consts.PackInfoList[0];
            }
            return _bidopeningServce.GetBidOpeningNoticeList(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken,
                Consts.TenderNo, info.PackCode, Consts.StageType, Consts.GetStageId(info), Consts.TenderNoNumber, lastTime, Consts.BidOpeningStageType, ref lInfo);
        }

        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int maxFileTransferThreadCount = SystemConfigManager.Instance().GetMaxFileTransferThreadCount();
            int retryTimes = SystemConfigManager.Instance().GetFileTransferExceptionRetryTimes();
            // Each call replaces the stored download object, so the field holds only the latest
            // one.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTransferThreadCount, retryTimes);

            return _fileDownload;
        }

        public IUploadFile UploadBidOpeningConfirmFile(string packCode, string stageId, string fileName)
        {
            string url = SystemConfigManager.Instance().GetUploadFileServiceUrl();
            // Credentials and tender data are sent as query parameters. fileType is fixed, orgCode
            // is sent empty, and only packCode and stageId come from the caller.
            url += string.Format("?fileType=bidOpeningConfirmFile&tenderNo={0}&userName={1}&accessToken={2}&password={3}&stageType={4}&orgCode={5}&packCodes={6}&stageIds={7}&tenderNoNumber={8}&openStageType={9}",
                Consts.TenderNo, Consts.UserInfo.LoginAccount, Consts.UserInfo.AccessToken, Consts.UserInfo.LoginAccountPassword, Consts.StageType, "", packCode, stageId, Consts.TenderNoNumber, Consts.BidOpeningStageType);
            int retryTimes = SystemConfigManager.Instance().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = SystemConfigManager.Instance().GetMaxFileTransferThreadCount();

            // As with downloads, the field keeps only the most recently created upload object.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, url, maxFileTransferThreadCount, retryTimes, "");
            return _fileUpload;
        }
    }
}
