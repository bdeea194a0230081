/*
 * Extends BulletinInfo with the fields of a bulletin download record: download, document-sale,
 * publicity and sign-up windows, plus the bulletin file, pack, file path and review status.
 * BulletinType, BulletinName and BulletinId repeat inherited names and hide them. realTime,
 * SignupStartTime and SignupEndTime differ only in letter case from the inherited RealTime,
 * SignUpStartTime and SignUpEndTime. Which member a caller reads therefore depends on the declared
 * type and the exact name used. DownLoadBulletinFile describes the downloadable file by link,
 * name, path and size.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.BaseModel;

namespace WELRITEC.PublicBiddingInfoService.Model {
    /// <summary>
    /// 公告下载
    /// </summary>
    public class BulletinInfodD : BulletinInfo {
     
        /// <summary>
        /// 文件下载开始时间
        /// </summary>
        [XmlElement("downloadStartTime")]
        [JsonProperty("downloadStartTime")]
        public string DownloadStartTime {
            get;
            set;
        }
        /// <summary>
        /// 文件下载截止时间
        /// </summary>
        [XmlElement("downloadEndTime")]
        [JsonProperty("downloadEndTime")]
        public string DownloadEndTime {
            get;
            set;
        }
        /// <summary>
        /// 售文开始时间
        /// </summary>
        [XmlElement("docSaleStartTime")]
        [JsonProperty("docSaleStartTime")]
        public string DocSaleStartTime {
            get;
            set;
        }
        /// <summary>
        /// 售文截止时间
        /// </summary>
        [XmlElement("docSaleEndTime")]
        [JsonProperty("docSaleEndTime")]
        public string DocSaleEndTime {
            get;
            set;
        }
        /// <summary>
        /// 公示开始时间
        /// </summary>
        [XmlElement("publicityStartTime")]
        [JsonProperty("publicityStartTime")]
        public string PublicityStartTime {
            get;
            set;
        }
        /// <summary>
        /// 公示截止时间
        /// </summary>
        [XmlElement("publicityEndTime")]
        [JsonProperty("publicityEndTime")]
        public string PublicityEndTime {
            get;
            set;
        }
        /// <summary>
        /// 公告报名开始时间
        /// </summary>
        [XmlElement("signupStartTime")]
        [JsonProperty("signUpStartTime")]
        public string SignupStartTime {
            // Bound to the same JSON key signUpStartTime as the inherited SignUpStartTime. Its XML
            // element name signupStartTime differs in case, so XmlSerializer treats the two as
            // separate elements.
            get;
            set;
        }
        /// <summary>
        /// 公告报名截止时间
        /// </summary>
        [XmlElement("signupEndTime")]
        [JsonProperty("signUpEndTime")]
        public string SignupEndTime {
            get;
            set;
        }
        /// <summary>
        /// 公告发布时间
        /// </summary>
        [XmlElement("realTime")]
        [JsonProperty("realTime")]
        public string realTime {
            // A separate member from the inherited RealTime; ShortRealTime formats RealTime, not
            // this one.
            get;
            set;
        }
        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType {
            // Hides Bulletin.BulletinType. Through a Bulletin or BulletinInfo reference the base
            // value is read, so the two can hold different strings.
            get;
            set;
        }
        /// <summary>
        /// 公告文件名称
        /// </summary>
        [XmlElement("bulletinFile")]
        [JsonProperty("bulletinFile")]
        public DownLoadBulletinFile bulletinFile {
            // Not initialized, so it is null when the source has no bulletinFile.
            get;
            set;
        }
        /// <summary>
        /// 公告名称
        /// </summary>
        [XmlElement("bulletinName")]
        [JsonProperty("bulletinName")]
        public string BulletinName {
            get;
            set;
        }
        /// <summary>
        /// 公告ID
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId {
            get;
            set;
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int Order {
            // Has no JSON or XML attribute, so both serializers use the member name Order.
            get;
            set;
        }
        /// <summary>
        /// 标段
        /// </summary>
        [XmlElement("pack")]
        [JsonProperty("pack")]
        public string Pack {
            get;
            set;
        }
        /// <summary>
        /// 下载文件地址
        /// </summary>
        [XmlElement("filePath")]
        [JsonProperty("filePath")]
        public string FilePath {
            get;
            set;
        }
        /// <summary>
        /// 下载文件状态
        /// </summary>
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus {
            get;
            set;
        }
        /// <summary>
        /// Scratch field overwritten on every read of AuditStatusStr.
        /// </summary>
        private string auditStatusStr;
        /// <summary>
        /// 下载文件状态
        /// </summary>
        public string AuditStatusStr {
            get {
                // Same mapping as BiddingFileInfo.AuditStatusStr. Codes 00 to 03 give pending
                // review, approved, rejected and saved as draft, and anything else, null included,
                // shows as pending review.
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
    /// <summary>
    /// 公告下载时用的参数
    /// </summary>
    public class DownLoadBulletinFile {
        /// <summary>
        /// 文件下载链接
        /// </summary>
        [JsonProperty("downloadUrl")]
        public string DownloadUrl {
            // DownLoadBulletinFile has only JsonProperty attributes, so under XmlSerializer its
            // elements take the C# member names.
            get;
            set;
        }
        /// <summary>
        /// 文件名称
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName {
            get;
            set;
        }
        /// <summary>
        /// 文件路径
        /// </summary>
        [JsonProperty("filePath")]
        public string FilePath {
            get;
            set;
        }
        /// <summary>
        /// 文件大小
        /// </summary>
        [JsonProperty("size")]
        public string Size {
            get;
            set;
        }
    }
}
