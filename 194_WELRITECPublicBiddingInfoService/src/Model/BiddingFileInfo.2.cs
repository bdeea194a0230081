/*
 * Models a tender-section registration record exchanged as JSON, plus a subclass that adds the
 * bidding file and attachment list needed when registering. Text fields stay as received. Only
 * PostPriceStr interprets one of them: it turns sentinel postage values into display labels and
 * passes other numbers through unchanged.
 */
using WELRITEC.BaseModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// Declares BiddingFile again with type AttachmentFile, which hides the base string property of
    /// the same name. Code holding the object as BiddingFileInfo reads the string, and code holding
    /// it as BiddingFileInfoP reads the attachment.
    /// </summary>
    public class BiddingFileInfoP: BiddingFileInfo
    {
        [JsonProperty("biddingFile")]
        public AttachmentFile BiddingFile { get; set; }

       ///<summary>
       ///2016-12-13报名，创建标段需要的信息
        /// </summary>
        [XmlArray("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get { return attachmentFileList; } set { attachmentFileList = value; } }

        /// <summary>
        /// Starts as an empty list, so a new instance can be added to without a null check; the
        /// public setter can still replace it, including with null.
        /// </summary>
        private List<AttachmentFile> attachmentFileList = new List<AttachmentFile>();
    }
    /// <summary>
    /// 标段报名信息
    /// </summary>
    public class BiddingFileInfo
    {
        /// <summary>
        /// 报名ID
        /// </summary>
        [JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        /// 报名方式
        /// </summary>
        [JsonProperty("biddingFileType")]
        public string BiddingFileType { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 标段CODE
        /// </summary>
        [JsonProperty("projCode")]
        public string ProjCode { get; set; }

        /// <summary>
        /// 邮寄价格
        /// </summary>
        [JsonProperty("postPrice")]
        public string PostPrice { get; set; }

        /// <summary>
        /// 邮寄说明
        /// </summary>
        [JsonProperty("mailingInstructions")]
        public string MailingInstructions { get; set; }

        /// <summary>
        /// 文档使用说明
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [JsonProperty("filename")]
        public string Filename { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 资格预审文件
        /// </summary>
        [JsonProperty("biddingFile")]
        public string BiddingFile { get; set; }

        /// <summary>
        /// 文档价格
        /// </summary>
        [JsonProperty("filePrice")]
        public string FilePrice { get; set; }

        /// <summary>
        /// 数据来源
        /// </summary>
        [JsonProperty("dataSource")]
        public string DataSource { get; set; }

        /// <summary>
        /// 标段信息
        /// </summary>
        [XmlArray("subProjectList")]
        [JsonProperty("subProjectList")]
        public List<PackInfo> SubProjectList { get { return subProjectList; } set { subProjectList = value; } }

        /// <summary>
        /// 邮寄价格显示
        /// </summary>
        /// <returns></returns>
        public string PostPriceStr()
        {
            // PostPrice is text, so it is parsed first; TryParse returns false for null, empty or
            // non-numeric text, which sends control to the empty-string branch.
            double xPrice = 0;
            bool result = double.TryParse(PostPrice, out xPrice);
            if (result)
            {
                // This is an exact comparison on the parsed double, so both "-1" and "-1.0" match
                // here, while "-1.5" does not and falls through to the raw text.
                if (xPrice == -1)
                {
                    return "邮寄－到付邮费";
                }
                else if (xPrice == -2)
                {
                    return "其它";
                }
                else
                    return PostPrice;
            }
            else
            {
                // Unparseable input such as "abc", or a null PostPrice, shows as blank. A valid
                // number such as "12.50" instead returns the original text, not a reformatted
                // value.
                return string.Empty;
            }
        }

        /// <summary>
        /// 标段信息
        /// </summary>
        private List<PackInfo> subProjectList = new List<PackInfo>();
    }
}
