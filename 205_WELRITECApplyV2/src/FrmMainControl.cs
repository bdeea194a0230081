/*
 * Forwards the application screen's requests to user, apply and project services, and builds
 * file-upload objects for attachments. The query and submit methods pass the credentials and every
 * other argument unchanged to one service call and return its result, with any message coming back
 * through a ref string. Each upload method starts from the configured upload service URL and
 * appends a percent-encoded query string. That string carries a file type constant, the
 * credentials, the sign-up relation id and the tender numbers, and some variants add pack codes.
 * It then reads the retry count and thread limit from configuration and asks the transfer factory
 * for an upload interface. That interface is kept in _fileUpload and returned, so the field always
 * holds the object from the latest upload call.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ApplyService;
using WELRITEC.ApplyService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.UserService;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// Holds no state of its own except the three service references and the last upload object.
    /// Every public method is independent, and callers supply credentials on each call.
    /// </summary>
    public class FrmMainControl
    {
        /// <summary>
        /// The user and apply services are fetched from their factories once, when the instance is
        /// created, and every call on this instance reuses them.
        /// </summary>
        private readonly IUserService _userServer = UserServiceFactory.GetUserService();
        private readonly IApplyService _applyInfoServer = ApplyServiceFactory.GetApplyService();

        //文件上传接口
        private Comm.Library.FileTransfer.IUploadFile _fileUpload;

        /// <summary>
        /// Only GetVirtualAccountPayInfo uses the project service. The remaining service calls go
        /// to the apply service or the user service.
        /// </summary>
        private readonly IProjectService _projectService = ProjectServiceFactory.GetProjectService();

        /// <summary>
        /// Null or empty input yields an empty string, so the parameter is still written as "key="
        /// instead of failing. Any other value goes through Uri.EscapeDataString, so characters
        /// such as '&amp;', '=' or spaces cannot split the query: "a b&amp;c" becomes "a%20b%26c".
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Returns the user service's answer as is; this class neither checks nor parses the
        /// returned string.
        /// </summary>
        public string CheckCAApplyAuthCodeValidity(string userName,
            string accessToken, string password, string cAApplyAuthCode)
        {
            return _userServer.CheckCAApplyAuthCodeValidity(userName, accessToken, password, cAApplyAuthCode);
        }

        /// <summary>
        /// Looks up applications by bulletin id; retResult receives whatever message the apply
        /// service writes.
        /// </summary>
        public List<ApplyInfo> GetApplyInfoList(string userName, string accessToken, string password, string bulletinId, ref string retResult)
        {
            return _applyInfoServer.GetApplyInfoListByBulletinId(userName, accessToken, password, bulletinId, ref retResult);
        }

        /// <summary>
        /// The optional telephone defaults to an empty string, and it is passed last, after lInfo,
        /// in the same order the service expects.
        /// </summary>
        public bool SubmitProjectApplyInfo(string userName, string accessToken, string password,
            string bulletinId, string signUpRelationId, string stageType, string packCodes, string stageIds,
            string linkman, string idCard, string mail, string phoneNum,
            string zipCode, string address, string bulletinType, string historyAttachmentFileIds, ref string lInfo, string telephone = "")
        {
            return _applyInfoServer.SubmitProjectApplyInfo(userName, accessToken, password, bulletinId,
                    signUpRelationId, stageType, packCodes, stageIds, linkman, idCard, mail, phoneNum, zipCode, address, bulletinType, historyAttachmentFileIds, ref lInfo, telephone);
        }

        /// <summary>
        /// Same as SubmitProjectApplyInfo, with two additional arguments for combo submissions:
        /// history combo file ids and non-subject org codes.
        /// </summary>
        public bool SubmitProjectComboApplyInfo(string userName, string accessToken, string password,
            string bulletinId, string signUpRelationId, string stageType, string packCodes, string stageIds,
            string linkman, string idCard, string mail, string phoneNum,
            string zipCode, string address, string bulletinType, string historyAttachmentFileIds, string historyComboFileIds, string nonSubjectOrgCodes, ref string lInfo, string telephone = "")
        {
            return _applyInfoServer.SubmitProjectComboApplyInfo(userName, accessToken, password, bulletinId,
                    signUpRelationId, stageType, packCodes, stageIds, linkman, idCard, mail, phoneNum, zipCode, address, bulletinType, historyAttachmentFileIds, historyComboFileIds, nonSubjectOrgCodes, ref lInfo, telephone);
        }

        /// <summary>
        /// Builds an uploader for sign-up attachments, tagged with the "applyAttachmentFile" file
        /// type.
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadApplyAttachmentFile(string fileName, string userName,
            string accessToken, string password, string signUpRelationId, string tenderNo, string tenderNoNumber)
        {
            //文件上传类型
            const string uploadFileType = "applyAttachmentFile"; //报名上传文件

            //上传文件URL
            var uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // The query starts with '?', so the configured URL is expected to carry no query
            // string of its own. signUpRelationId fills both placeholders {4} and {7}, so the same
            // value is sent as signUpRelationId and as fileRelationId.
            uploadUrl += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&signUpRelationId={4}&tenderNo={5}&tenderNoNumber={6}&fileRelationId={7}",
                EncodeQueryValue(uploadFileType), EncodeQueryValue(userName), EncodeQueryValue(accessToken), EncodeQueryValue(password),
                EncodeQueryValue(signUpRelationId), EncodeQueryValue(tenderNo), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(signUpRelationId));

            //上传出错时重试次数
            var uploadErrorRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            //客户端支持最大线程数
            var maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            // The last factory argument is an empty string. The new uploader replaces whatever
            // _fileUpload held before, so an earlier uploader is reachable only through the
            // reference its caller kept.
            _fileUpload = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName,
                uploadUrl, maxFileTransferThreadCount, uploadErrorRetryTimes, string.Empty);

            return _fileUpload;
        }

        /// <summary>
        /// Identical to UploadApplyAttachmentFile except that the file type is "payAttachmentFile",
        /// used for payment-voucher files.
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadPayAttachmentFile(string fileName, string userName,
            string accessToken, string password, string signUpRelationId, string tenderNo, string tenderNoNumber)
        {
            //文件上传类型
            const string uploadFileType = "payAttachmentFile"; //上传付款凭证文件

            //上传文件URL
            var uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            uploadUrl += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&signUpRelationId={4}&tenderNo={5}&tenderNoNumber={6}&fileRelationId={7}",
                EncodeQueryValue(uploadFileType), EncodeQueryValue(userName), EncodeQueryValue(accessToken), EncodeQueryValue(password),
                EncodeQueryValue(signUpRelationId), EncodeQueryValue(tenderNo), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(signUpRelationId));

            //上传出错时重试次数
            var uploadErrorRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            //客户端支持最大线程数
            var maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            _fileUpload = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName,
                uploadUrl, maxFileTransferThreadCount, uploadErrorRetryTimes, string.Empty);

            return _fileUpload;
        }

        /// <summary>
        /// A variant of the sign-up attachment upload that also sends packCodes in the query.
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadApplyAttachmentFileRALVOBEX(string fileName, string userName,
            string accessToken, string password, string packCodes, string signUpRelationId, string tenderNo, string tenderNoNumber)
        {
            //文件上传类型
            const string uploadFileType = "applyAttachmentFile"; //报名上传文件

            //上传文件URL
            var uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // packCodes is the ninth format argument {8} but appears right after password in the
            // URL. string.Format matches placeholders by index, not position, so the argument list
            // and the query order differ on purpose. Adding a parameter needs a new index at the
            // end of the argument list.
            uploadUrl += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&packCodes={8}&signUpRelationId={4}&tenderNo={5}&tenderNoNumber={6}&fileRelationId={7}",
                EncodeQueryValue(uploadFileType), EncodeQueryValue(userName), EncodeQueryValue(accessToken), EncodeQueryValue(password),
                EncodeQueryValue(signUpRelationId), EncodeQueryValue(tenderNo), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(signUpRelationId), EncodeQueryValue(packCodes));

            //上传出错时重试次数
            var uploadErrorRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            //客户端支持最大线程数
            var maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            _fileUpload = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName,
                uploadUrl, maxFileTransferThreadCount, uploadErrorRetryTimes, string.Empty);

            return _fileUpload;
        }
        /// <summary>
        /// The payment-voucher counterpart of UploadApplyAttachmentFileRALVOBEX: file type
        /// "payAttachmentFile" plus packCodes, with the same index-{8} placement.
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadPayAttachmentFileRALVOBEX(string fileName, string userName,
            string accessToken, string password, string packCodes, string signUpRelationId, string tenderNo, string tenderNoNumber)
        {
            //文件上传类型
            const string uploadFileType = "payAttachmentFile"; //上传付款凭证文件

            //上传文件URL
            var uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            uploadUrl += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&packCodes={8}&signUpRelationId={4}&tenderNo={5}&tenderNoNumber={6}&fileRelationId={7}",
                EncodeQueryValue(uploadFileType), EncodeQueryValue(userName), EncodeQueryValue(accessToken), EncodeQueryValue(password),
                EncodeQueryValue(signUpRelationId), EncodeQueryValue(tenderNo), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(signUpRelationId), EncodeQueryValue(packCodes));

            //上传出错时重试次数
            var uploadErrorRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            //客户端支持最大线程数
            var maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            _fileUpload = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName,
                uploadUrl, maxFileTransferThreadCount, uploadErrorRetryTimes, string.Empty);

            return _fileUpload;
        }

        /// <summary>
        /// Uploads combo (joint) files with file type "unit_attach" and no packCodes; the query
        /// layout otherwise matches UploadApplyAttachmentFile.
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadcomboApplyAttachmentFile(string fileName, string userName,
            string accessToken, string password, string signUpRelationId, string tenderNo, string tenderNoNumber)
        {
            //文件上传类型
            const string uploadFileType = "unit_attach"; //合体的文件

            //上传文件URL
            var uploadUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            uploadUrl += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&signUpRelationId={4}&tenderNo={5}&tenderNoNumber={6}&fileRelationId={7}",
                EncodeQueryValue(uploadFileType), EncodeQueryValue(userName), EncodeQueryValue(accessToken), EncodeQueryValue(password),
                EncodeQueryValue(signUpRelationId), EncodeQueryValue(tenderNo), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(signUpRelationId));

            //上传出错时重试次数
            var uploadErrorRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            //客户端支持最大线程数
            var maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            _fileUpload = Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName,
                uploadUrl, maxFileTransferThreadCount, uploadErrorRetryTimes, string.Empty);

            return _fileUpload;
        }

        /// <summary>
        /// Looks up candidate combo organisations by name; lInfo carries back the service's
        /// message.
        /// </summary>
        public List<OrgBaseInfo> GetComboOrgCodeByOrgName(string userName, string accessToken, string password,
            string OrgName, ref string lInfo)
        {
            return _applyInfoServer.GetComboOrgCodeByOrgName(userName, accessToken, password, OrgName, ref lInfo);
        }

        /// <summary>
        /// Asks the project service, not the apply service, for the virtual-account payment details
        /// of one tender, identified by tender number, tender sub-number, stage type and bulletin.
        /// </summary>
        public List<PackVirtualAccountPayInfo> GetVirtualAccountPayInfo(string userName, string accessToken,
            string password, string tenderNo, string tenderNoNumber, string stageType, string bulletinId, ref string lInfo)
        {
            return _projectService.GetVirtualAccountPayInfo(userName, accessToken, password, tenderNo, tenderNoNumber, stageType, bulletinId, ref lInfo);
        }

        /// <summary>
        /// Returns the combined application and payment records for a bulletin, as the apply
        /// service delivers them.
        /// </summary>
        public List<ApplyAndPayInfo> GetApplyPayInfoListByBulletinId(string userName, string accessToken,
            string password, string bulletinId, ref string lInfo)
        {
            return _applyInfoServer.GetApplyPayInfoListByBulletinId(userName, accessToken, password, bulletinId, ref lInfo);
        }

        /// <summary>
        /// Submits contact, payment and invoice data in one call. fileRelationId is passed through
        /// untouched; the upload URLs above send signUpRelationId under that same key.
        /// </summary>
        public bool SubmitApplyAndPayInfo(string userName, string accessToken, string password,
            string bulletinId, string packCodes, string linkerName, string linkerID, string linkerCellPhone, string linkerMailBoxUrl, 
            string linkerTelephone, string linkerFax, string payDateTime, string payType, string payMan,
            string invoiceType, string companyName, string invoiceTitle, string taxpayerId, string openingBank, string openingBankAccount,
            string compayAddress, string compayTelephone, string invoiceGetType, string mailInvoiceLinker, string mailInvoicePhone, string mailAddress, 
            string mailDetailAddress, string fileRelationId, ref string lInfo)
        {
            // Argument order must stay in step with the service signature. All parameters are
            // strings, so a swapped pair would still compile and send values to the wrong fields.
            return _applyInfoServer.SubmitApplyAndPayInfo(userName, accessToken, password, bulletinId, packCodes, linkerName, linkerID,
                linkerCellPhone, linkerMailBoxUrl, linkerTelephone, linkerFax, payDateTime, payType, payMan,
                invoiceType, companyName, invoiceTitle, taxpayerId, openingBank, openingBankAccount,
                compayAddress, compayTelephone, invoiceGetType, mailInvoiceLinker, mailInvoicePhone, mailAddress, 
                mailDetailAddress, fileRelationId, ref lInfo);
        }
    }
}
