/*
 * Holds one bidding file fee payment as text fields plus a list of payment document attachments,
 * each mapped by its JsonProperty attribute to a JSON key.
 */
namespace WELRITEC.ApplyService.Model
{
    using WELRITEC.BaseModel;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class BiddingFileFeePayInfo
    {
        private string payType_;
        private string payMan_;
        /// <summary>
        /// The payment time is raw text: no date format is parsed or enforced, so whatever string
        /// the JSON carries is stored as is.
        /// </summary>
        private string payDatetime_;
        private string payStatus_;
        private List<AttachmentFile> payDocFileAttachmentFileList_;

        [JsonProperty("payType")]
        public string PayType
        {
            get { return this.payType_; }
            set { this.payType_ = value; }
        }

        [JsonProperty("payMan")]
        public string PayMan
        {
            get { return this.payMan_; }
            set { this.payMan_ = value; }
        }

        /// <summary>
        /// Serialized output uses the key payDateTime, with a capital T, not the casing of the
        /// property name.
        /// </summary>
        [JsonProperty("payDateTime")]
        public string PayDatetime
        {
            get { return this.payDatetime_; }
            set { this.payDatetime_ = value; }
        }

        /// <summary>
        /// Status is free text, and nothing here limits it to a fixed set of values.
        /// </summary>
        [JsonProperty("payStatus")]
        public string PayStatus
        {
            get { return this.payStatus_; }
            set { this.payStatus_ = value; }
        }

        [JsonProperty("payDocFileAttachmentFileList")]
        public List<AttachmentFile> PayDocFileAttachmentFileList 
        {
            get { return this.payDocFileAttachmentFileList_; }
            set { this.payDocFileAttachmentFileList_ = value; }
        }
    }
}
