/*
 * Wraps the bid opening service. Each call's account, password, access token, tender number, stage
 * type and opening stage type are filled from Consts, so Consts.UserInfo and the tender fields
 * must be set first. Most methods return the service result as it comes and pass messages back
 * through the ref lInfo string. GetSupplierBidPrice also turns the returned XML into a
 * BidPriceInfoList. The transfer methods build download and upload objects from the configured
 * thread and retry counts, keep the last one built and return it.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.PriceModels;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BatchPacksBidOpeningV3.Controllers
{
    public class ServiceController
    {
        private static ServiceController _instance = null;

        private IDownloadFile _fileDownload;
        private IUploadFile _fileUpload;

        /// <summary>
        /// Obtained from the factory once, when the single instance is created, and reused for
        /// every call.
        /// </summary>
        private IBidOpeningService _bidopeningServce = BidOpeningServiceFactory.GetBidOpeningService();

        private ServiceController()
        {
        }

        public static ServiceController Instance()
        {
            if (_instance == null)
                _instance = new ServiceController();
            return _instance;
        }

        /// <summary>
        /// Only the pack, its stage id and the result type come from the caller. Every other
        /// identifier comes from Consts.
        /// </summary>
        public bool SubmitBidOpeningResult(string packCode,string stageId,string resultType, ref string lInfo)
        {
            return _bidopeningServce.SubmitBidOpeningResult(
                Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber, resultType, Consts.BidOpeningStageType, ref lInfo); 
        }

        public string GetSupplierBidOpeningFileUrl(string packCode,string stageId, string fileFrom, ref string lInfo)
        {
            return _bidopeningServce.GetSupplierBidOpeningFileUrl(
                Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber, fileFrom, Consts.BidOpeningStageType, ref lInfo);
        }

        public BidPriceInfoList GetSupplierBidPrice(string packCode, string stageId,ref string lInfo)
        {
            string str = _bidopeningServce.GetSupplierBidPrice(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId,
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType, ref lInfo);
            BidPriceInfoList value;
            // A reply that does not deserialize is logged and becomes a null result. Callers must
            // therefore check for null and not rely on lInfo alone.
            try
            {
                value = XmlSerializerHelper.Deserializer<BidPriceInfoList>(str);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return null;
            }
            return value;
        }

        public BidOpeningFileBaseInfoList GetBidOpeningFileInfo(string packCode, string stageId, ref string lInfo)
        {
            return _bidopeningServce.GetBidOpeningFileInfo(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo, packCode, Consts.StageType, stageId,
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType, ref lInfo);
        }

        /// <summary>
        /// Unlike the single-pack calls, the tender number and the tender number session are passed
        /// in here. Stage type and opening stage type still come from Consts. Comma-joined strings
        /// like those built by Consts.GetPackCodesByPackList and GetPackStageIdsByPackList fit
        /// packCodes and stageIds.
        /// </summary>
        public bool BatchBidOpeningSign(string tenderNo, string packCodes, string stageIds
            , string tenderNoNumber, string organizationName, string legalAgent, string telephoneNumber, string post,string remark, string caType, string email,ref string lInfo)
        {
            return _bidopeningServce.BatchBidOpeningSign(
                Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword, 
                Consts.UserInfo.AccessToken,
                tenderNo, packCodes, Consts.StageType, stageIds, tenderNoNumber, organizationName,
                legalAgent, telephoneNumber, post, remark,
                caType, 
                Consts.BidOpeningStageType, email,
                ref lInfo);
        }

        public BidOpeningSignInfo GetBidOpeningSignInfo(string packCode, string stageId, ref string lInfo)
        {
            return _bidopeningServce.GetBidOpeningSignInfo(Consts.UserInfo.LoginAccount, 
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo, packCode, Consts.StageType,stageId, Consts.TenderNoNumber, 
                Consts.BidOpeningStageType, ref lInfo);
        }

        /// <summary>
        /// Reports against the default pack, or against the first entry of PackInfoList when no
        /// default is set. The service message is dropped, and only the bool is returned.
        /// </summary>
        public bool SubmitCAInOutStatus(string caStatus)
        {
            PackInfo pInfo = Consts.DefaultPackInfo;
            if (pInfo == null)
            {
                pInfo = Consts.PackInfoList[0];
            }
            string lInfo = "";
            bool result = _bidopeningServce.SubmitCAInOutStatus(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                pInfo.PackNo, Consts.StageType, Consts.GetStageId(pInfo),
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType, caStatus, ref lInfo);
            return result;
        }

        /// <summary>
        /// Uses the same default-pack fallback as SubmitCAInOutStatus. lastTime is handed to the
        /// service unchanged.
        /// </summary>
        public System.Collections.Generic.List<BidOpeningNoticeInfo> GetBidOpeningNoticeList(string lastTime, ref string lInfo)
        {
            PackInfo pInfo = Consts.DefaultPackInfo;
            if (pInfo == null)
            {
                pInfo = Consts.PackInfoList[0];
            }
            return _bidopeningServce.GetBidOpeningNoticeList(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                pInfo.PackNo, Consts.StageType, Consts.GetStageId(pInfo),
                Consts.TenderNoNumber, lastTime, Consts.BidOpeningStageType,
                ref lInfo);
        }

        /// <summary>
        /// Thread and retry counts are read from settings at call time. Each call replaces the
        /// stored download object.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int downloadThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int reTryMaxCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, downloadThreadCount, reTryMaxCount);
            return _fileDownload;
        }

        public IUploadFile UploadBidOpeningConfirmFile(string packCode, string stageId,string fileName)
        {
            string uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Placeholder {2} receives the access token and {3} the password, following the
            // argument order. Keep arguments and placeholders aligned when editing. orgCode is
            // sent empty, the pack and stage come from the arguments, and the rest comes from
            // Consts.
            uploadUrl += string.Format("?fileType=bidOpeningConfirmFile&tenderNo={0}&userName={1}&accessToken={2}&password={3}&stageType={4}&orgCode={5}&packCodes={6}&stageIds={7}"
                + "&tenderNoNumber={8}&openStageType={9}", Consts.TenderNo
                , Consts.UserInfo.LoginAccount, Consts.UserInfo.AccessToken, 
                Consts.UserInfo.LoginAccountPassword, Consts.StageType,
               "", packCode, stageId,
                Consts.TenderNoNumber, Consts.BidOpeningStageType);
            int reTryMaxCount = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName,uploadUrl, threadCount, reTryMaxCount,"");
            return _fileUpload;
        }
    }
}
