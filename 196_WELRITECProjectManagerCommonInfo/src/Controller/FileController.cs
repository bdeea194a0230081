/*
 * Wraps file uploads and downloads behind two lazily created singletons. Each call reads a service
 * URL, the retry count and the thread count from the system settings, then appends request
 * parameters as a query string. It asks FileTransferFactory for a transfer object, stores it in a
 * private field and returns it. The returned IUploadFile or IDownloadFile is what the caller works
 * with; each controller keeps only the most recently created one.
 */
using Comm.Library;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class UploadFileController
    {
        /// <summary>
        /// Overwritten by every upload method, so on this shared instance it refers only to the
        /// latest upload object created.
        /// </summary>
        private IUploadFile _fileUpload;
        private static readonly object _obj = new object();
        private static UploadFileController instance = null;
        /// <summary>
        /// Same double-checked lazy creation as Consts.Instance.
        /// </summary>
        public static UploadFileController Instance
        {
            get
            {
                if (instance == null)
                    lock (_obj)
                        if (instance == null)
                            instance = new UploadFileController();
                return instance;
            }
        }
        private UploadFileController()
        {

        }

        /// <summary>
        /// 上传澄清文件
        /// </summary>
        /// <returns></returns>
        public IUploadFile UploadClarifyFiles(UploadFileInfo uploadFile)
        {
            string uploadUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadClarifyFileUrl();
            // The format string begins with "?&", so the configured base URL must not already hold
            // a query string. Values are inserted exactly as given, without URL encoding, so each
            // must already be valid inside a query string; a null property becomes an empty value.
            uploadUrl += string.Format("?&accessToken={0}&userName={1}&tenderNo={2}&stageType={3}&fileType={4}&orgCode={5}&mode={6}&tenderNoNumber={7}&fileRelationId={8}&openStageType={9}&stageIds={10}&useStatus={11}&fileExt={12}"
                , uploadFile.AccessToken
                , uploadFile.UserName
                , uploadFile.TenderNo
                , uploadFile.StageType
                , uploadFile.FileType
                , uploadFile.OrgCode
                , uploadFile.Mode
                , uploadFile.TenderNoNumber
                , uploadFile.FileRelationId
                , uploadFile.OpenStageType
                , uploadFile.StageIds
                , uploadFile.UseStatus
                , uploadFile.FileExt
               );

            // Retry and thread counts are read fresh on each call, so a settings change takes
            // effect on the next upload.
            int fileTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int fileThreadsCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            IUploadFile fileUpload = FileTransferFactory.GetFileUploadIntf(uploadFile.FullFileName, uploadUrl, fileThreadsCount, fileTransferExceptionRetryTimes, "");
            _fileUpload = fileUpload;

            return fileUpload;
        }


        /// <summary>
        /// 上传开标结果文件
        /// </summary>
        /// <returns></returns>
        public IUploadFile UploadBidOpenResultFiles(string accessToken
            , string userName
            , string tenderNoNumber
            , string stageIds
            , string stageType
            , string openStageType
            , string fileRelationId
            , string fileType
            , string ext
            , string filePath)
        {
            string uploadUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadBidOpenFileUrl();
            // Same URL building as UploadClarifyFiles, but with nine parameters taken from the
            // arguments, including openStageType, and a different configured base URL.
            uploadUrl += string.Format("?&accessToken={0}&userName={1}&tenderNoNumber={2}&stageIds={3}&stageType={4}&openStageType={5}&fileRelationId={6}&fileType={7}&fileExt={8}"
                , accessToken
                , userName
                , tenderNoNumber
                , stageIds
                , stageType
                , openStageType
                , fileRelationId
                , fileType
                , ext
               );

            int fileTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int fileThreadsCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // The file path goes to the factory, not into the URL.
            IUploadFile fileUpload = FileTransferFactory.GetFileUploadIntf(filePath, uploadUrl, fileThreadsCount, fileTransferExceptionRetryTimes, "");
            _fileUpload = fileUpload;

            return fileUpload;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileType">文件类型</param>
        /// <returns></returns>
        public IUploadFile UploadFiles(string accessToken
            , string userName
            , string tenderNoNumber
            , string stageIds
            , string stageType
            , string fileRelationId
            , string fileType
            , string ext
            , string filePath)
        {
            string uploadUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Like UploadBidOpenResultFiles without openStageType, and using the general upload
            // service URL.
            uploadUrl += string.Format("?&accessToken={0}&userName={1}&tenderNoNumber={2}&stageIds={3}&stageType={4}&fileRelationId={5}&fileType={6}&fileExt={7}"
                , accessToken
                , userName
                , tenderNoNumber
                , stageIds
                , stageType
                , fileRelationId
                , fileType
                , ext
               );

            int fileTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int fileThreadsCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            IUploadFile fileUpload = FileTransferFactory.GetFileUploadIntf(filePath, uploadUrl, fileThreadsCount, fileTransferExceptionRetryTimes, "");
            _fileUpload = fileUpload;

            return fileUpload;
        }
    }
    public class DownloadFileController
    {
        private static readonly object _obj = new object();
        private static DownloadFileController instance = null;
        public static DownloadFileController Instance
        {
            get
            {
                if (instance == null)
                    lock (_obj)
                        if (instance == null)
                            instance = new DownloadFileController();
                return instance;
            }
        }
        private DownloadFileController()
        {

        }
        /// <summary>
        /// Holds only the most recently created downloader.
        /// </summary>
        private IDownloadFile _fileDownload;

        #region 获取需要下载的文件
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath, string accessToken)
        {
            int fileThreadsCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int fileTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();

            // Appended with "&", so downloadUrl must already contain a query string; "…?id=1"
            // becomes "…?id=1&accessToken=T". The token is added without encoding.
            downloadUrl = downloadUrl + "&accessToken=" + accessToken;

            // Each optional client identifier is added only when its setting is exactly "01"; any
            // other value, including null, skips it. The string from GetIpInfo is appended as
            // returned, so it must bring its own "&" separator, while the MAC address and
            // hard-disk id go through ForbidStrController.CheckData first.
            if (WELRITEC.UserService.Common.Consts.Instance.GetIsNeedIpAddressFunction() == "01")
            {
                downloadUrl += WELRITEC.UserService.Controller.IpControllers.Instance.GetIpInfo();
            }

            if (WELRITEC.UserService.Common.Consts.Instance.GetIsNeedMacAddressFunction() == "01")
            {
                downloadUrl += "&macAddress=" + ForbidStrController.CheckData(Comm.Library.SystemUtils.SystemInfo.GetMACId());
            }

            if (WELRITEC.UserService.Common.Consts.Instance.GetIsNeedHardDiskIdFunction() == "01")
            {
                downloadUrl += "&harddiskId=" + ForbidStrController.CheckData(Comm.Library.SystemUtils.SystemInfo.GetMainHardDiskId());
            }
            // The factory takes thread count before retry count, the same order as the uploads,
            // even though the two are read here in the opposite order.
            IDownloadFile fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, fileThreadsCount, fileTransferExceptionRetryTimes);
            _fileDownload = fileDownload;
            return fileDownload;
        }
        #endregion
    }
}
