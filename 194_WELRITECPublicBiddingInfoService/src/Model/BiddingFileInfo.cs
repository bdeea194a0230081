/*
 * Models a bidding file record read from JSON or XML. BiddingFileInfo holds identifiers, price,
 * mailing instructions, statuses and sub-project packs, and BiddingFileInfoP adds the file itself
 * and its attachments as AttachmentFile objects. Both list properties are backed by fields that
 * start as empty lists, so they stay non-null unless something assigns null. PostPriceStr and
 * AuditStatusStr turn stored codes into display text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.BaseModel;

namespace WELRITEC.PublicBiddingInfoService.Model {
    public class BiddingFileInfoP : BiddingFileInfo {
        /// <summary>
        /// Declares BiddingFile again with type AttachmentFile, hiding the base class's string
        /// BiddingFile under the same JSON key. Code holding a BiddingFileInfo reference reads the
        /// base string, not this object.
        /// </summary>
        [JsonProperty("biddingFile")]
        public AttachmentFile BiddingFile {
            get;
            set;
        }

        /// <summary>
        /// XmlArray writes one attachmentFileList wrapper element holding an element per file.
        /// </summary>
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList {
            get {
                return attachmentFileList;
            }
            set {
                this.attachmentFileList = value;
            }
        }
        private List<AttachmentFile> attachmentFileList = new List<AttachmentFile>();
    }
    public class BiddingFileInfo {
        [JsonProperty("id")]
        public string ID {
            get;
            set;
        }
        [JsonProperty("biddingFileType")]
        public string BiddingFileType {
            get;
            set;
        }
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber {
            get;
            set;
        }
        [JsonProperty("projCode")]
        public string ProjCode {
            get;
            set;
        }
        [JsonProperty("postPrice")]
        public string PostPrice {
            get;
            set;
        }
        [JsonProperty("mailingInstructions")]
        public string MailingInstructions {
            get;
            set;
        }
        [JsonProperty("useStatus")]
        public string UseStatus {
            get;
            set;
        }
        [JsonProperty("filename")]
        public string Filename {
            get;
            set;
        }
        [JsonProperty("createTime")]
        public string CreateTime {
            get;
            set;
        }
        [JsonProperty("tenderNo")]
        public string TenderNo {
            get;
            set;
        }

        [JsonProperty("auditStatus")]
        public string AuditStatus {
            get;
            set;
        }

        [JsonProperty("biddingFile")]
        public string BiddingFile {
            get;
            set;
        }
        [JsonProperty("filePrice")]
        public string FilePrice {
            get;
            set;
        }
        [JsonProperty("dataSource")]
        public string DataSource {
            get;
            set;
        }
        [XmlArray("subProjectList")]
        [JsonProperty("subProjectList")]
        public List<PackInfo> SubProjectList {
            get {
                return subProjectList;
            }
            set {
                this.subProjectList = value;
            }
        }
        private List<PackInfo> subProjectList = new List<PackInfo>();
        // "签收方式"，返回单独的显示值，由实际业务决定。
        public string PostPriceStr() {
            // Parses PostPrice as a double. -1 gives the mail-with-postage-paid-on-delivery label,
            // -2 gives the label for other, and any other number returns PostPrice unchanged. Null
            // or text that does not parse returns String.Empty. Example: "-1.0" parses to -1 and
            // gives the delivery label, while "12.50" is returned as "12.50".
            double d = 0;
            if (double.TryParse(PostPrice, out d)) {
                if (d == -1) {
                    return "邮寄－到付邮费";
                }
                else if (d == -2) {
                    return "其它";
                }
                else
                    return PostPrice;
            }
            else {
                return String.Empty;
            }
        }
        public int Order {
            get;
            set;
        }
        [XmlElement("pack")]
        [JsonProperty("pack")]
        public string Pack {
            get;
            set;
        }

        /// <summary>
        /// A scratch slot that AuditStatusStr overwrites on every read; it keeps no state beyond
        /// the last read.
        /// </summary>
        private string auditStatusStr;
        public string AuditStatusStr {
            get {
                // Codes 00 to 03 map to pending review, approved, rejected and saved as draft. The
                // default case also catches null, so any unknown code displays as pending review.
                switch (AuditStatus) {
                    case "00":
                        auditStatusStr = "待审核";
                        break;
                    case "01":
                        auditStatusStr = "审核通过";
                        break;
                    case "02":
                        auditStatusStr = "驳回";
                        break;
                    case "03":
                        auditStatusStr = "暂存";
                        break;
                    default:
                        auditStatusStr = "待审核";
                        break;
                }
                return auditStatusStr;
            }
        }
       
    }
    
}
