/*
 * Builds an upload for an inquiry and price-comparison file by appending escaped query parameters
 * to the configured upload service URL. It then gets an upload interface from the file transfer
 * factory, using the configured retry count and thread count. The other methods pass virtual
 * account payment, invoice application and invoice lookup calls straight to service instances that
 * are created once per control by their factories. The upload interface is both kept in a field
 * and returned, so each upload call replaces the last one.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using Comm.Library.FileTransfer;
using WELRITEC.BaseLibrary;

namespace WELRITEC.VirtualAccount
{
    public class FrmMainControl
    {
        #region 变量声明

        /// <summary>
        /// Refers to the upload interface from the latest UploadInquireCompareFile call.
        /// </summary>
        private IUploadFile _fileUpload;

        #endregion

        /// <summary>
        /// These field initializers run when the control is constructed, and every call on that
        /// instance shares the resulting services.
        /// </summary>
        private ProjectService.IProjectService _projectService=ProjectService.ProjectServiceFactory.GetProjectService();
        private WELRITEC.UserService.IInvoiceLiteService
            _userService = WELRITEC.UserService.InvoiceLiteServiceFactory.GetInvoiceLiteService();

        #region 文件上传

        /// <summary>
        /// 上传询比价文件
        /// </summary>
        /// <returns></returns>
        public IUploadFile UploadInquireCompareFile(string fileType,string fileName, string userName, string accessToken, string password, string relationId, string tenderNo, string tenderNoNumber,string virtualAccount)
        {
            string serviceUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Because a '?' is appended directly, the configured URL must not already have a query
            // of its own. The fileName value is not part of the query; it goes to the factory
            // instead.
            serviceUrl += string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}&tenderNoNumber={6}&virtualAccount={7}",
                EscapeQueryValue(fileType), EscapeQueryValue(userName), EscapeQueryValue(accessToken), EscapeQueryValue(password),
                EscapeQueryValue(relationId), EscapeQueryValue(tenderNo), EscapeQueryValue(tenderNoNumber), EscapeQueryValue(virtualAccount));

            int failTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();

            // The factory receives the retry count and thread count read just above.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, serviceUrl, threadCount, failTimes, "");

            return _fileUpload;

        }

        private static string EscapeQueryValue(string value)
        {
            // A null value becomes an empty parameter, for example tenderNo null yields
            // "tenderNo=&". Other values are percent-encoded so that '&' or '=' cannot split
            // parameters, for example "a b&c" becomes "a%20b%26c".
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        #endregion

        public List<ProjectService.Model.PackVirtualAccountPayInfo> GetVirtualAccountPayInfo(string userName, string accessToken, string password, string tenderNo,
            string tenderNoNumber, string stageType, string bulletinId, ref string lInfo)
        {
            // The service's list is returned unchanged, and lInfo is passed by reference so the
            // service can set it.
            return _projectService.GetVirtualAccountPayInfo(userName, accessToken, password, tenderNo, tenderNoNumber, stageType, bulletinId,
                ref lInfo);
        }

        public string VirtualAccountInvoiceApply(string userName, string accessToken, string password, string virtualAccount, string invoiceId,
            string invoiceType, string invoiceTitle, string invoiceTax, string invoiceReceiveMode,
            string invoiceCompanyAddr, string telephone, string invoiceBank, string invoiceBankAccount, string email,
            string mailingAddress, string contacts, string contactTelephone, string invoiceTransferAccountsType, string invoiceAuthFileId, ref string lInfo)
        {
            return _projectService.VirtualAccountInvoiceApply(userName, accessToken, password, virtualAccount, invoiceId, invoiceType, invoiceTitle,
                invoiceTax, invoiceReceiveMode, invoiceCompanyAddr, telephone, invoiceBank, invoiceBankAccount, email,
                mailingAddress, contacts, contactTelephone, invoiceTransferAccountsType, invoiceAuthFileId, ref lInfo);
        }

        internal List<InvoiceInfoLite> getVirtualAccountInvoiceInfoByVirtualAccount(string p1, string p2, string p3, string p4, ref string lInfo)
        {
            // The four arguments are forwarded by position, in the same order as received.
            return _userService.GetVirtualAccountInvoiceInfoByVirtualAccount(p1, p2, p3, p4, ref lInfo);
        }
    }
}
