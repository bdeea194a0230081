/*
 * Provides one lazily created controller that sets up file uploads and supplies the local project
 * data folder for query clarification screens. UploadInquireCompareFile builds the upload URL from
 * the configured upload service, with file type, account and tender details in its query string,
 * and returns an uploader built with the configured thread and retry counts. GetLocalProjectPath
 * returns the data folder ending in a separator and creates it if missing.
 */
using Comm.Library.FileTransferV3;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyService.Model;
using System.IO;

namespace WELRITEC.QueryClarifyForPM.Controllers
{
    public class QueryClarifyController
    {
        private IUploadFile _fileUpload;
        private static object _obj = new object();
        private static QueryClarifyController instance = null;

        /// <summary>
        /// Double-checked locking yields one shared controller; the private constructor creates the
        /// common service once.
        /// </summary>
        public static QueryClarifyController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new QueryClarifyController();
                        }
                    }
                }

                return instance;
            }
        }

        private QueryClarifyController()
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
            // The ? added here means the configured upload URL must not already contain a query
            // string.
            uploadUrl = uploadUrl + string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}&tenderNoNumber={6}", fileType, userName, accessToken, password, relationId,tenderNo, tenderNoNumber);

            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // Each call replaces _fileUpload with the new uploader, and the same object is
            // returned to the caller.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, threadCount, retryTimes, "");
            return _fileUpload;
        }

        /// <summary>
        /// 获取文件在本地客户端保存的目录
        /// </summary>
        /// <returns>目录</returns>
        public string GetLocalProjectPath()
        {

            string protocolPath = ApplicationConsts.GetApplicationProjectDataPath();
            protocolPath = protocolPath + System.IO.Path.DirectorySeparatorChar;
            // The folder is created on first use so that files saved under it do not fail on a
            // missing directory.
            if (!Directory.Exists(protocolPath)) Directory.CreateDirectory(protocolPath);

            return protocolPath;        
        }

        public void ShowFile(string fPath)
        {
        }
    }
}
