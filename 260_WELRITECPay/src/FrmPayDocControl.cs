/*
 * Wraps the bid payment service for the pay screens. Most methods take the caller's credentials
 * plus order or tender identifiers and pass them, in the same order, to a single call on the
 * service instance created with this object, returning its result unchanged. Status text comes
 * back through the ref parameter, which the service writes straight into the caller's variable.
 * The one method with logic of its own builds an upload URL from configuration and its arguments
 * and returns a file uploader. The only state kept is that service instance and the most recently
 * created uploader.
 */
namespace WELRITEC.Pay {
    using Comm.Library.FileTransfer;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel.User;
    using WELRITEC.BidPayService;
    using WELRITEC.BidPayService.Model;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Windows.Forms;

    /// <summary>
    /// Holds no state beyond its two fields, so one instance can serve many calls. Every
    /// service-backed method depends on the service field set at construction.
    /// </summary>
    public class FrmPayDocControl {
        /// <summary>
        /// Reassigned by every call to UploadCertificateFile, so it refers only to the uploader
        /// from the latest call; nothing else in this class reads it.
        /// </summary>
        private IUploadFile _fileUpload;
        /// <summary>
        /// Fetched from the factory once per instance by the field initializer, before any
        /// constructor body runs; every forwarding method below uses this same object.
        /// </summary>
        private IBidPayService _bidPayServer = BidPayServiceFactory.GetBidPayService();

        /// <summary>
        /// isInvoiceFileExist is an out parameter, so the service must assign it; the caller gets
        /// that value together with the returned invoice info.
        /// </summary>
        public InvoiceInfo GetBidPayInvoiceInfoByOrderId(string userName, string accessToken, string password, string orderNo, out string isInvoiceFileExist, ref string linfo) {
            return this._bidPayServer.GetBidPayInvoiceInfoByOrderId(userName, accessToken, password, orderNo, out isInvoiceFileExist, ref linfo);
        }

        /// <summary>
        /// Returns whatever string the service produces for the order; this wrapper neither checks
        /// nor alters it.
        /// </summary>
        public string GetDownloadElecInvoiceUrlByOrderId(string userName, string accessToken, string password, string orderNo, ref string linfo) {
            return this._bidPayServer.GetDownloadElecInvoiceUrlByOrderId(userName, accessToken, password, orderNo, ref linfo);
        }

        /// <summary>
        /// The argument order must match the service signature exactly, because every argument is a
        /// string and a swap would still compile.
        /// </summary>
        public string CreateSalesAgreement(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, string packCodes, string bulletinId, ref string lInfo) {
            return this._bidPayServer.CreateSalesAgreement(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds, packCodes, bulletinId, ref lInfo);
        }

        /// <summary>
        /// Looks up an agreement by order id and passes the service's result and linfo text
        /// straight through.
        /// </summary>
        public string GetSalesAgreementByOrderId(string userName, string accessToken, string password, string orderId, ref string lInfo) {
            return this._bidPayServer.GetSalesAgreementByOrderId(userName, accessToken, password, orderId, ref lInfo);
        }

        /// <summary>
        /// viewPayType is forwarded last, after stageIds, as the service expects; the list comes
        /// back exactly as the service returns it.
        /// </summary>
        public List<BidServicePayInfo> GetProjectBidServicePayInfo(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, string viewPayType, ref string linfo) {
            return this._bidPayServer.GetProjectBidServicePayInfo(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds, viewPayType, ref linfo);
        }

        /// <summary>
        /// Here the order is orderNo, then tenderNoNumber, then stageType. This differs from the
        /// tender-based queries, so callers must not reuse their argument order.
        /// </summary>
        public List<BidServicePayInfo> GetBidServicePayInfoByOrderNo(string userName, string accessToken, string password, string orderNo, string tenderNoNumber, string stageType, ref string linfo) {
            return this._bidPayServer.GetBidServicePayInfoByOrderNo(userName, accessToken, password, orderNo, tenderNoNumber, stageType, ref linfo);
        }

        /// <summary>
        /// Forwards all 25 values plus linfo in declaration order. Compared with
        /// PayBidServiceOrder, it adds salesAgreementFileId, bankCode, accountType and cardType at
        /// the end and also returns the service's string.
        /// </summary>
        public string CreateBidServicePayOrder(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, string bankCode, string accountType, string cardType, ref string linfo) {
            return this._bidPayServer.CreateBidServicePayOrder(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, payMode, stageIds, linker, linkTel, orderNo, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, fileId, mailboxUrl, invoiceType, salesAgreementFileId, bankCode, accountType, cardType, ref linfo);
        }

        /// <summary>
        /// Returns nothing and has no linfo, so the caller gets no result or message from this call
        /// through the wrapper.
        /// </summary>
        public void PayBidServiceOrder(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType) {
            this._bidPayServer.PayBidServiceOrder(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, payMode, stageIds, linker, linkTel, orderNo, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, fileId, mailboxUrl, invoiceType);
        }

        /// <summary>
        /// Despite the lowercase name, it forwards to the service's BidServiceFeeAmountPay. The
        /// parameters match PayBidServiceOrder plus salesAgreementFileId and linfo, and the bool
        /// comes from the service.
        /// </summary>
        public bool bidServiceFeeAmountPay(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, ref string linfo) {
            return this._bidPayServer.BidServiceFeeAmountPay(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, payMode, stageIds, linker, linkTel, orderNo, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, fileId, mailboxUrl, invoiceType, salesAgreementFileId, ref linfo);
        }

        /// <summary>
        /// Returns the service's bool for the cancellation along with any linfo text.
        /// </summary>
        public bool CancelBidServicePayOrderNo(string userName, string accessToken, string password, string orderNo, ref string linfo) {
            return this._bidPayServer.CancelBidServicePayOrderNo(userName, accessToken, password, orderNo, ref linfo);
        }

        /// <summary>
        /// Takes attachmentFileId in place of payMode and orderNo, unlike the order-creating calls.
        /// </summary>
        public bool SubmitBidServiceFeeEvidenceInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string stageIds, string linker, string linkTel, string attachmentFileId, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string mailboxUrl, string invoiceType, string salesAgreementFileId, ref string lInfo) {
            return this._bidPayServer.SubmitBidServiceFeeEvidenceInfo(username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, attachmentFileId, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, mailboxUrl, invoiceType, salesAgreementFileId, ref lInfo);
        }

        /// <summary>
        /// Lists deposits for the given tender and stages, returned as the service gives them.
        /// </summary>
        public List<BidCashDepositInfo> GetBidCashDepositInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, ref string lInfo) {
            return this._bidPayServer.GetBidCashDepositInfoList(username, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds, ref lInfo);
        }

        /// <summary>
        /// Takes a single stageId and packCode rather than the stageIds list used elsewhere, plus
        /// the payer's bank details and two file ids.
        /// </summary>
        public bool SubmitBidCashDepositCertificateInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string stageId, string packCode, string linker, string linkTel, string bankName, string payAccountName, string payAccount, string attachmentFileId, string historyFileId, ref string lInfo) {
            return this._bidPayServer.SubmitBidCashDepositCertificateInfo(username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageId, packCode, linker, linkTel, bankName, payAccountName, payAccount, attachmentFileId, historyFileId, ref lInfo);
        }

        /// <summary>
        /// Queries by orderNumber and stageId and returns the service's PaidCashDepositInfo without
        /// changes.
        /// </summary>
        public PaidCashDepositInfo getMyCashDepositInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string orderNumber, string stageId, ref string lInfo) {
            return this._bidPayServer.getMyCashDepositInfo(username, accessToken, password, tenderNo, stageType, tenderNoNumber, orderNumber, stageId, ref lInfo);
        }

        /// <summary>
        /// Same parameter shape as GetBidCashDepositInfoList, but it calls the document-fee query.
        /// </summary>
        public List<BidDocPayInfo> GetBidDocPayInfoList(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, ref string linfo) {
            return this._bidPayServer.GetBidDocPayInfoList(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds, ref linfo);
        }

        /// <summary>
        /// Uses the same parameter order as GetBidServicePayInfoByOrderNo: orderNo, tenderNoNumber,
        /// stageType.
        /// </summary>
        public List<BidDocPayInfo> GetBidDocPayInfoListByOrderNo(string userName, string accessToken, string password, string orderNo, string tenderNoNumber, string stageType, ref string linfo) {
            return this._bidPayServer.GetBidDocPayInfoListByOrderNo(userName, accessToken, password, orderNo, tenderNoNumber, stageType, ref linfo);
        }

        /// <summary>
        /// The service takes two more string parameters after recipientTel than this method
        /// exposes. They are filled with empty strings, so callers of this wrapper cannot set them.
        /// </summary>
        public string CreateBidDocPayOrder(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string bulletinId, string orderNo, string invoiceId, string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string recipientTel, ref string linfo) {
            return this._bidPayServer.CreateBidDocPayOrder(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, payMode, stageIds, linker, linkTel, bulletinId, orderNo, invoiceId, isMailPaperBidDoc, isMailInvoice, mailAddress, recipient, recipientTel, "", "", ref linfo);
        }

        /// <summary>
        /// Like CreateBidDocPayOrder, it fills the last two service parameters with empty strings.
        /// Note that orderNo comes before bulletinId here, the reverse of CreateBidDocPayOrder.
        /// </summary>
        public void PayOrder(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string bulletinId, string invoiceId, string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string recipientTel) {
            this._bidPayServer.PayOrder(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, payMode, stageIds, linker, linkTel, orderNo, bulletinId, invoiceId, isMailPaperBidDoc, isMailInvoice, mailAddress, recipient, recipientTel, "", "");
        }

        /// <summary>
        /// Forwards to the service's GetPayTypes, with feeType selecting which fee the pay modes
        /// are listed for.
        /// </summary>
        public List<PayModeInfo> GetPayModeInfoList(string userName, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string feeType, ref string linfo) {
            return this._bidPayServer.GetPayTypes(userName, accessToken, password, tenderNo, stageType, tenderNoNumber, feeType, ref linfo);
        }

        /// <summary>
        /// Document-fee counterpart of CancelBidServicePayOrderNo, with the same parameters.
        /// </summary>
        public bool CancelBidDocPayOrderNo(string userName, string accessToken, string password, string orderNo, ref string linfo) {
            return this._bidPayServer.CancelBidDocPayOrderNo(userName, accessToken, password, orderNo, ref linfo);
        }

        /// <summary>
        /// Passes two empty strings for the service parameters that sit between recipientTel and
        /// lInfo, as the other document-fee calls do.
        /// </summary>
        public bool SubmitBidDocFeeEvidenceInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string stageIds, string linker, string linkTel, string bulletinId, string attachmentFileId, string invoiceId, string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string recipientTel, ref string lInfo) {
            return this._bidPayServer.SubmitBidDocFeeEvidenceInfo(username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, bulletinId, attachmentFileId, invoiceId, isMailPaperBidDoc, isMailInvoice, mailAddress, recipient, recipientTel, "", "", ref lInfo);
        }

        /// <summary>
        /// Reads the upload settings from configuration on every call, builds the target URL, and
        /// creates a new uploader. The uploader is stored and returned; starting the transfer is
        /// left to the caller.
        /// </summary>
        public IUploadFile UploadCertificateFile(string fileName, string userName, string accessToken, string password, string signUpRelationId, string tenderNo, string tenderNoNumber, string attachmentType) {
            string uploadFileServiceUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Placeholder {6} (attachmentType) is emitted first as fileType, and {0} to {5} follow
            // in array order. For example, with userName "u" and attachmentType "A" the query
            // begins "?fileType=A&userName=u&accessToken=". A "?" is always appended, so the
            // configured base URL is used as the path.
            uploadFileServiceUrl = uploadFileServiceUrl + string.Format("?fileType={6}&userName={0}&accessToken={1}&password={2}&fileRelationId={3}&tenderNo={4}&tenderNoNumber={5}", new object[] { userName, accessToken, password, signUpRelationId, tenderNo, tenderNoNumber, attachmentType });
            // The retry count and thread count are read here rather than cached, so configuration
            // changes apply to the next upload.
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // The thread count is passed before the retry count, the reverse of the order in which
            // they were read, and the last argument is an empty string.
            this._fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadFileServiceUrl, maxFileTransferThreadCount, exceptionRetryTimes, "");
            // Returns the same object now held in _fileUpload.
            return this._fileUpload;
        }
    }
}
