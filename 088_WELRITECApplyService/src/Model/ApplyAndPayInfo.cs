/*
 * Gathers the apply-and-pay data for one pack code into a single object that Newtonsoft.Json reads
 * and writes. The data covers the bid linker, the apply attachments, the bidding file fee payment,
 * and the document fee invoice and its mailing details. Every property is a plain get/set over a
 * private field, so nothing is validated, defaulted or transformed here.
 */
namespace WELRITEC.ApplyService.Model
{
    using WELRITEC.BaseModel;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ApplyAndPayInfo
    {
        /// <summary>
        /// Fields start as null, and a JSON payload that leaves out a key leaves the matching field
        /// null rather than empty, so readers must check before use.
        /// </summary>
        private string packCode_;
        private BidLinkerInfo bidLinkerInfo_;
        /// <summary>
        /// The setter stores the list reference it is given, so later changes made through that
        /// same list by the caller are seen here too.
        /// </summary>
        private List<AttachmentFile> applyAttachmentFileList_;
        private BiddingFileFeePayInfo biddingFileFeePayInfo_;
        private DocFeeInvoiceInfo docFeeInvoiceInfo_;
        private DocFeeInvoiceMailInfo docFeeInvoiceMailInfo_;

        /// <summary>
        /// Each JsonProperty name fixes the wire key apart from the C# name, so renaming a property
        /// keeps the JSON unchanged.
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode
        {
            get { return this.packCode_; }
            set { this.packCode_ = value; }
        }

        [JsonProperty("bidLinkerInfo")]
        public BidLinkerInfo BidLinkerInfo
        {
            get { return this.bidLinkerInfo_; }
            set { this.bidLinkerInfo_ = value; }
        }

        [JsonProperty("applyAttachmentFileList")]
        public List<AttachmentFile> ApplyAttachmentFileList
        {
            get { return this.applyAttachmentFileList_; }
            set { this.applyAttachmentFileList_ = value; }
        }

        [JsonProperty("biddingFileFeePayInfo")]
        public BiddingFileFeePayInfo BiddingFileFeePayInfo
        {
            get { return this.biddingFileFeePayInfo_; }
            set { this.biddingFileFeePayInfo_ = value; }
        }

        [JsonProperty("docFeeInvoiceInfo")]
        public DocFeeInvoiceInfo DocFeeInvoiceInfo
        {
            get { return this.docFeeInvoiceInfo_; }
            set { this.docFeeInvoiceInfo_ = value; }
        }

        [JsonProperty("docFeeInvoiceMailInfo")]
        public DocFeeInvoiceMailInfo DocFeeInvoiceMailInfo
        {
            get { return this.docFeeInvoiceMailInfo_; }
            set { this.docFeeInvoiceMailInfo_ = value; }
        }
    }
}
