/*
 * Wraps the bid-opening web service and the file transfer factory behind a lazily created
 * singleton. Most methods forward to IBidOpeningService. They take login account, password and
 * access token from Consts.UserInfo, and tender number, stage type, tender-no number and open
 * stage type from Consts, so those must be filled before any call. The service's message comes
 * back through the ref lInfo argument. The upload and download helpers build query-string URLs on
 * the configured upload service address. They return a transfer interface from FileTransferFactory
 * and also keep it in a field that the next such call overwrites.
 */
using System;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.PriceModels;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectService;
using WELRITEC.BaseModel.User;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    public class ServiceController
    {
        /// <summary>
        /// Created by the first Instance() call and returned unchanged afterwards.
        /// </summary>
        private static ServiceController _instance;

        /// <summary>
        /// Holds the most recent download or upload interface. Each new GetDownloadFileInf or
        /// upload call replaces it.
        /// </summary>
        private IDownloadFile _fileDownload;

        private IUploadFile _fileUpload;

        /// <summary>
        /// The service is obtained once, when the singleton is constructed, and shared by every
        /// request.
        /// </summary>
        private IBidOpeningService _bidopeningServce = BidOpeningServiceFactory.GetBidOpeningService();

        private ServiceController()
        {
        }

        public static ServiceController Instance()
        {
            if (_instance == null)
            {
                _instance = new ServiceController();
            }

            return _instance;
        }

        /// <summary>
        /// 提交开标结果
        /// </summary>
        /// <param name="packCode">标段编号</param>
        /// <param name="resultType">开标结果：0：成功 1：失败</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>是否成功</returns>
        public bool SubmitBidOpeningResult(string packCode, string stageId,string resultType, ref string lInfo)
        {
            // Returns the service's success flag as is. Only packCode, stageId and resultType come
            // from the caller.
            return _bidopeningServce.SubmitBidOpeningResult(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber,
                resultType,
                Consts.BidOpeningStageType,
                ref lInfo);
        }

        /// <summary>
        /// 获取投标人开标文件url地址
        /// </summary>
        /// <param name="packCode">标段编号</param>
        /// <param name="fileFrom">投标人开标文件来源，demo：用来下载示例文件，server：下载服务器端投标人开标文件</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>文件url地址</returns>
        public string GetSupplierBidOpeningFileUrl(string packCode, string stageId,string fileFrom, ref string lInfo)
        {
            return _bidopeningServce.GetSupplierBidOpeningFileUrl(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber,
                fileFrom,
                Consts.BidOpeningStageType,
                ref lInfo);
        }

        /// <summary>
        /// 获取投标人信息
        /// </summary>
        /// <param name="packCode">标段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>投标人信息</returns>
        public BidPriceInfoList GetSupplierBidPrice(string packCode, string stageId,ref string lInfo)
        {
            BidPriceInfoList bidPriceInfoList = null;
            // The service returns the bid price list as an XML string.
            string bidPriceInfo = _bidopeningServce.GetSupplierBidPrice(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType,
                ref lInfo);

            try
            {
                // A parse failure is logged and leaves the result null, so callers must check for
                // null as well as reading lInfo.
                bidPriceInfoList = XmlSerializerHelper.Deserializer<BidPriceInfoList>(bidPriceInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

            return bidPriceInfoList;
        }

        /// <summary>
        /// 获取投标文件基础信息（商务/技术/报价）
        /// </summary>
        /// <param name="packCode">标段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>投标文件基础信息（商务/技术/报价）</returns>
        public BidOpeningFileBaseInfoList GetBidOpeningFileInfo(string packCode, string stageId,ref string lInfo)
        {
            return _bidopeningServce.GetBidOpeningFileInfo(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType,
                ref lInfo);
        }

        /// <summary>
        /// 开标代表批量提交开标签章

        /// </summary>
        public bool BatchBidOpeningSign(string tenderNo, string packCodes, string stageIds, string tenderNoNumber, string organizationName, string legalAgent
            , string telephoneNumber, string post, string remark, string caType,string email, ref string lInfo)
        {
            // tenderNo and tenderNoNumber come from the caller, but stage type and open stage type
            // are always taken from Consts.
            return _bidopeningServce.BatchBidOpeningSign(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken,
                tenderNo, packCodes, Consts.StageType, stageIds, tenderNoNumber, organizationName, legalAgent, telephoneNumber,
                post, remark, caType, Consts.BidOpeningStageType, email, ref lInfo);
        }

        public bool BatchBidOpeningSign(string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber
            , string organizationName, string legalAgent, string telephoneNumber, string post, string remark, string caType, string openStageType
            , string email, string projectLeader, string projectLeaderTel, string emailAddress, string workCompanyname, string fileRelationId, string fileName, ref string lInfo)
        {
            // Forwards the signer's contact, project-leader and attached-file fields along with
            // the same Consts credentials and stage values as the shorter overload.
            return _bidopeningServce.BatchBidOpeningSign(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken,
                tenderNo, packCodes, Consts.StageType, stageIds, tenderNoNumber, organizationName, legalAgent, telephoneNumber, post, remark, caType, Consts.BidOpeningStageType, email,
                projectLeader, projectLeaderTel, emailAddress, workCompanyname, fileRelationId, fileName, ref lInfo);
        }

        public string ApplyBidOpeningBatchPacksSignFile(string tenderNoNumber, string stageType, string stageIds, string openStageType, ref string lInfo)
        {
            // Sends only the login account and access token as credentials, and uses the caller's
            // stage type and open stage type, not the Consts values.
            return _bidopeningServce.ApplyBidOpeningBatchPacksSignFile(Consts.UserInfo.LoginAccount, Consts.UserInfo.AccessToken, tenderNoNumber, stageType, stageIds, openStageType, ref lInfo);
        }

        /// <summary>
        /// 附件签章文件
        /// </summary>
        /// <param name="uploadFile">上传签章文件信息</param>
        /// <returns>返回IUpload对象</returns>
        public IUploadFile UploadSignAttmentFiles(UploadFileInfo uploadFile)
        {
            string serviceUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Every field of UploadFileInfo is appended as a query parameter, so the upload
            // service reads the token, tender and file identity from the URL, not from Consts.
            serviceUrl += $"?&accessToken={uploadFile.AccessToken}&userName={uploadFile.UserName}&tenderNo={uploadFile.TenderNo}&stageType={uploadFile.StageType}&fileType={uploadFile.FileType}&orgCode={uploadFile.OrgCode}&mode={uploadFile.Mode}&tenderNoNumber={uploadFile.TenderNoNumber}&fileRelationId={uploadFile.FileRelationId}&openStageType={uploadFile.OpenStageType}&stageIds={uploadFile.StageIds}&useStatus={uploadFile.UseStatus}&fileExt={uploadFile.FileExt}";
            // Retry count and thread count come from the system configuration on each call, so
            // config changes apply to the next upload.
            int fileExceptionRetryTime = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int thread_count = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            // The transfer object is only created here. Starting it is left to the caller of the
            // returned interface.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(uploadFile.FullFileName, serviceUrl, thread_count, fileExceptionRetryTime, "");

            return _fileUpload;
        }

        /// <summary>
        /// 获取开标室人员签章信息
        /// </summary>
        /// <param name="packCode">标段编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>开标室人员签章信息</returns>
        public BidOpeningSignInfo GetBidOpeningSignInfo(string packCode,string stageId, ref string lInfo)
        {
            return _bidopeningServce.GetBidOpeningSignInfo(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                packCode,
                Consts.StageType,
                stageId,
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType,
                ref lInfo);
        }

        /// <summary>
        /// 记录开标室人员进出状态
        /// </summary>
        /// <param name="caStatus">进出状态 0：进 1：出</param>
        /// <returns>是否成功</returns>
        public bool SubmitCAInOutStatus(string caStatus)
        {
            // Uses the default pack, or the first pack in PackInfoList when none is set.
            var pack = Consts.DefaultPackInfo;
            if (pack == null)
            {
                pack = Consts.PackInfoList[0];
            }

            // The service message goes into a local variable and is dropped, so callers only see
            // the success flag.
            string lInfo = "";
            return _bidopeningServce.SubmitCAInOutStatus(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                pack.PackNo,
                Consts.StageType,
                pack.StageId,
                Consts.TenderNoNumber,
                Consts.BidOpeningStageType,
                caStatus,
                ref lInfo);
        }

        /// <summary>
        /// 获取开标室公告消息
        /// </summary>
        public System.Collections.Generic.List<BidOpeningNoticeInfo> GetBidOpeningNoticeList(string lastTime, ref string lInfo)
        {
            // Same pack fallback as SubmitCAInOutStatus. lastTime is passed through to the notice
            // query unchanged.
            var pack = Consts.DefaultPackInfo;
            if (pack == null)
            {
                pack = Consts.PackInfoList[0];
            }
            return _bidopeningServce.GetBidOpeningNoticeList(Consts.UserInfo.LoginAccount,
                Consts.UserInfo.LoginAccountPassword,
                Consts.UserInfo.AccessToken,
                Consts.TenderNo,
                pack.PackNo,
                Consts.StageType,
                pack.StageId,
                Consts.TenderNoNumber,
                lastTime,
                Consts.BidOpeningStageType,
                ref lInfo);
        }

        /// <summary>
        /// 获取下载接口
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Thread and retry settings are read from the system configuration for each download
            // interface created.
            int thread_count = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int fileExceptionRetryTime = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, thread_count, fileExceptionRetryTime);

            return _fileDownload;
        }

        #region 上传投标确认文件

        /// <summary>
        /// 上传开标室确认投标文件（解密失败对应的标段）对应的文件
        /// </summary>
        public IUploadFile UploadBidOpeningConfirmFile(string packCode, string stageId,string fileName)
        {
            int fileExceptionRetryTime = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int thread_count = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string serviceUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // The file type is fixed to bidOpeningConfirmFile and orgCode is sent empty. The
            // single pack's code and stage id fill the plural packCodes and stageIds parameters.
            serviceUrl += $"?fileType=bidOpeningConfirmFile&tenderNo={Consts.TenderNo}&userName={Consts.UserInfo.LoginAccount}&accessToken={Consts.UserInfo.AccessToken}" +
                          $"&password={Consts.UserInfo.LoginAccountPassword}&stageType={Consts.StageType}&orgCode=&packCodes={packCode}" +
                          $"&stageIds={stageId}&tenderNoNumber={Consts.TenderNoNumber}&openStageType={Consts.BidOpeningStageType}";
            // As with the other uploads, the interface is only created here and the caller starts
            // the transfer.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, serviceUrl, thread_count, fileExceptionRetryTime, "");

            return _fileUpload;
        }

        #endregion
    }
}
