/*
 * Holds the payment models that Newtonsoft.Json fills from service responses, and derives request
 * codes from their raw string flags. BidDocPayInfo turns the PostNeed and IsPostInvoice pair into
 * the bid-document delivery and invoice-mailing codes, overriding the base class's IsMailInvoice.
 * BidServicePayInfo carries the service-fee flags and a contract AttachmentFile whose extension is
 * read from its file name. Both derived getters are recomputed on every read, so they always
 * reflect the current flag values.
 */
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using Newtonsoft.Json;


namespace WELRITEC.BidPayService.Model
{

    /// <summary>
    /// 标书缴费信息
    /// </summary>
    public class BidDocPayInfo : BidPayBaseInfo
    {

        /// <summary>
        /// Raw project-pricing flag as received; callers should test it through IsFeeByProject
        /// rather than comparing it directly.
        /// </summary>
        [JsonProperty("is_sale_doc_by_project")]
        public string Is_sale_doc_by_project { get; set; }

        /// <summary>
        /// 是否费用按项目计算
        /// </summary>
        /// <returns></returns>
        public bool IsFeeByProject()
        {
            // Only the exact strings "01" or "1" count as true; "02", "0", " 01", null and empty
            // all give false.
            return !string.IsNullOrEmpty(Is_sale_doc_by_project) && (Is_sale_doc_by_project.Equals("01") || Is_sale_doc_by_project.Equals("1"));
        }

        /// <summary>
        /// 是否需要纸质标书
        /// </summary>
        [JsonProperty("postNeed")]
        public string PostNeed { get; set; }

        /// <summary>
        /// 是否需要邮寄纸质发票
        /// </summary>
        [JsonProperty("isPostInvoice")]
        public string IsPostInvoice { get; set; }

        /// <summary>
        /// Gives "00" only when both flags are null or empty; any value in either one, even "00",
        /// gives "00,01", e.g. PostNeed "00" with IsPostInvoice null.
        /// </summary>
        public string BidDocTypes
        {
            get
            {
                if (string.IsNullOrEmpty(PostNeed) && string.IsNullOrEmpty(IsPostInvoice)) return "00"; 
                return "00,01";
            }
        }

        /// <summary>
        /// 是否需要纸质标书
        /// 邮寄标书 00:电子方式 01：邮寄方式
        /// </summary>
        public string IsMailPaperBidDoc
        {
            // Checks run in order and the first match returns; pairs such as PostNeed "00" with
            // IsPostInvoice "00", or IsPostInvoice "02", match no branch and reach the default.
            get
            {
                //邮寄标书（isMailPaperBidDoc）：默认为“电子方式”，当“是否邮寄纸质标书”= 01
                //时，“邮寄标书”= 01。

                if (string.IsNullOrEmpty(PostNeed) && string.IsNullOrEmpty(IsPostInvoice)) return "00"; 
                if (PostNeed == "01" && IsPostInvoice == "01")
                {
                    return "01";
                }

                if (IsPostInvoice == "00" && string.IsNullOrEmpty(PostNeed))
                {
                    return "00";
                }

                if (IsPostInvoice == "00" && PostNeed == "01")
                {
                    return "01";
                }

                if (IsPostInvoice == "01" && string.IsNullOrEmpty(PostNeed))
                {
                    return "00";
                }

                if (IsPostInvoice == "01" && PostNeed == "00")
                {
                    return "00";
                }

                if (PostNeed == "01" && string.IsNullOrEmpty(IsPostInvoice))
                {
                    return "01";
                }

                // Every other pair stays electronic. "01" comes only from PostNeed "01" with
                // IsPostInvoice "01", "00", null or empty.
                return "00";
            }
        }

        /// <summary>
        /// 是否需要纸质发票
        /// 发票方式 00 电子发票 01 纸质发票
        /// </summary>
        public override string IsMailInvoice
        {
            // Mirrors IsMailPaperBidDoc but keys on IsPostInvoice: "01" results when IsPostInvoice
            // is "01" and PostNeed is "01", "00", null or empty, otherwise "00". So IsPostInvoice
            // "00" with PostNeed "01" gives "00" here but "01" for the paper bid document.
            get
            {
                //邮寄发票（isMailInvoice）：默认为“电子方式”，当“是否需要邮寄纸质发票”= 01 时，“邮寄发票”= 01。

                if (string.IsNullOrEmpty(PostNeed) && string.IsNullOrEmpty(IsPostInvoice)) return "00"; 

                if (PostNeed == "01" && IsPostInvoice == "01")
                {
                    return "01";
                }

                if (IsPostInvoice == "00" && string.IsNullOrEmpty(PostNeed))
                {
                    return "00";
                }

                if (IsPostInvoice == "00" && PostNeed == "01")
                {
                    return "00";
                }

                if (IsPostInvoice == "01" && string.IsNullOrEmpty(PostNeed))
                {
                    return "01";
                }

                if (IsPostInvoice == "01" && PostNeed == "00")
                {
                    return "01";
                }

                return "00";
            }
        }
    }


    /// <summary>
    /// DownloadUrl and FileName come from the response; FullFileName is the local path where the
    /// file was saved after download.
    /// </summary>
    public class AttachmentFile
    {
        /// <summary>
        /// 下载地址
        /// </summary>
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// 文件后缀
        /// </summary>
        public string FileSuffix
        {
            get
            {
                // An empty or null name yields "" instead of calling Path.GetExtension.
                if (!string.IsNullOrEmpty(FileName))
                {
                    // The extension includes its dot, e.g. "contract.pdf" gives ".pdf"; a name
                    // without a dot gives "".
                    return Path.GetExtension(FileName);
                }

                return "";
            }
        }
        /// <summary>
        /// 下载后的本地文件路径
        /// </summary>
        public string FullFileName { get;set; }

        /// <summary>
        /// 文件ID
        /// </summary>
        public string FileId { get; set; }

    }


    /// <summary>
    /// 交易服务费
    /// </summary>
    public class BidServicePayInfo : BidPayBaseInfo
    {
        /// <summary>
        /// 是否按项目收取交易服务费： 01-是 02-否
        /// </summary>
        [JsonProperty("isSaleBidByProject")]
        public string IsSaleBidByProject { get; set; }

        /// <summary>
        /// Kept as the raw string from the response, with no numeric parsing here.
        /// </summary>
        [JsonProperty("maximumLimit")]
        public string MaximumLimit { get; set; }

        /// <summary>
        /// 是否费用按项目计算
        /// </summary>
        /// <returns></returns>
        public bool IsFeeByProject()
        {
            // Same rule as the bid-document check, applied to IsSaleBidByProject: "01" or "1" is
            // true, while "02", null or empty is false.
            return !string.IsNullOrEmpty(IsSaleBidByProject) && (IsSaleBidByProject.Equals("01") || IsSaleBidByProject.Equals("1"));
        }

        /// <summary>
        /// 是否需要邮寄纸质发票
        /// </summary>
        [JsonProperty("isPostInvoice")]
        public string IsPostInvoice { get; set; }

        /// <summary>
        /// 合同下载文件
        /// </summary>
        [JsonProperty("contractAttachmentFile")]
        public AttachmentFile ContractAttachmentFileList { get; set; }


    }
}
