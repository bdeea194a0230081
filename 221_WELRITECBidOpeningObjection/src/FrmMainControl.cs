/*
 * Gives the form code one shared object that forwards bid-opening objection calls to the project
 * service and builds file-upload helpers. The instance is created on the first call to
 * FrmMainControlManager and reused afterwards. The objection methods take the login account, token
 * and password from Consts.userInfo and the tender numbers from Consts.packInfo, so those must be
 * filled in before any call.
 */
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningObjection.Common;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using System.Collections.Generic;

namespace WELRITEC.BidOpeningObjection
{
    public class FrmMainControl
    {
        private static FrmMainControl _instance = null;
        private IProjectService _projectService;
        private IUploadFile _fileUpload;
        private FrmMainControl()
        {
            _projectService = ProjectServiceFactory.GetProjectService();
        }
        public static FrmMainControl FrmMainControlManager()
        {
            if (_instance == null)
                _instance = new FrmMainControl();
            return _instance;
        }

        /// <summary>
        /// Appends all parameters as a query string to the configured upload URL, then asks the
        /// factory for an uploader using the configured thread count and retry count; each call
        /// replaces the uploader kept in _fileUpload.
        /// </summary>
        public IUploadFile UploadInquireCompareFile(string fileType, string fileName, string userName, string accessToken, string password, string relationId, string tenderNo, string tenderNoNumber)
        {
            string url = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            url += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}&tenderNoNumber={6}", fileType, userName, accessToken, password, relationId, tenderNo, tenderNoNumber);
            int times = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int count = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, url, count, times, "");
            return _fileUpload;
        }
        /// <summary>
        /// Results come straight from the project service; lInfo is passed by reference, so
        /// whatever the service writes into it reaches the caller.
        /// </summary>
        public bool CreatBidOpeningObjection(string packCodes, string objectionTitle, string objectionContent, string linker, string linkerTel, string linkerEMail, string objectionAttachmentID, ref string lInfo)
        {
            return _projectService.CreatBidOpeningObjection(Consts.userInfo.LoginAccount, Consts.userInfo.AccessToken, Consts.userInfo.LoginAccountPassword, Consts.packInfo.TenderNo, Consts.packInfo.TenderNoNumber, packCodes, objectionTitle, objectionContent, linker, linkerTel, linkerEMail, objectionAttachmentID, ref lInfo);
        }

        public List<BidOpeningObjectionInfo> GetBidOpeningObjectionList(string packCode, ref string lInfo)
        {
            return _projectService.GetBidOpeningObjectionList(Consts.userInfo.LoginAccount, Consts.userInfo.AccessToken, Consts.userInfo.LoginAccountPassword, Consts.packInfo.TenderNo, Consts.packInfo.TenderNoNumber, packCode,  ref lInfo);
        }
        /// <summary>
        /// Same pattern as the other objection calls, for a single package code.
        /// </summary>
        public bool ApplyBidOpeningObjection(string packCode, ref string lInfo)
        {
            return _projectService.ApplyBidOpeningObjection(Consts.userInfo.LoginAccount, Consts.userInfo.AccessToken, Consts.userInfo.LoginAccountPassword, Consts.packInfo.TenderNo, Consts.packInfo.TenderNoNumber, packCode, ref lInfo);
        }
    }
}
