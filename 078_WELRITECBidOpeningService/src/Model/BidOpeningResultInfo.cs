/*
 * Holds the JSON shapes used around bid opening: a paged query request, one package row of its
 * result, a bidder's uploaded file, and the opening result itself. Status-like fields arrive as
 * two-digit code strings. The result class adds read-only properties that turn those codes into
 * Chinese labels or boolean flags on every read. Those computed properties have no JSON name and
 * no setter, so deserialization never fills them, and they always follow the current code values.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    /// <summary>
    /// 开标评标结果
    /// </summary>
    public class ListOpeningTenderPackagePagesDto
    {
        /// <summary>
        /// 是否满足三家有效投标人
        /// </summary>
        [JsonProperty("isSatisfyThreeBidder")]
        public string IsSatisfyThreeBidder { get; set; }
        /// <summary>
        /// 开标时间
        /// 开始时间
        /// </summary>
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        /// <summary>
        /// 开标模式
        /// 00 一阶段开标
        /// 01 两阶段第一环节开标
        /// 02 两阶段第二环节
        /// </summary>
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }
        /// <summary>
        /// 从1开始
        /// 当前第几页，默认显示第一页
        /// </summary>
        [JsonProperty("pageNo")]
        public int PageNo { get; set; }
        /// <summary>
        /// 每页行数
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
        /// <summary>
        /// 阶段Id，以逗号隔开
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
        /// <summary>
        /// 开标方式
        /// 00 解密开标
        /// 01 在线解密
        /// 02 投递解密文件
        /// 03 银行解密
        /// </summary>
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }
    }

    /// <summary>
    /// One package row of a paged opening query, with tender and package identifiers, its stage,
    /// its opening mode code and its count of valid bidders.
    /// </summary>
    public class ListOpeningTenderPackagePagesVo
    {
        /// <summary>
        /// NoneEntity
        /// </summary>
        [JsonProperty("isShowDetail")]
        public string IsShowDetail { get; set; }
        /// <summary>
        /// 开标模式
        /// 00 一阶段开标
        /// 01 两阶段第一环节开标
        /// 02 两阶段第二环节
        /// </summary>
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }
        [JsonProperty("packName")]
        public string PackName { get; set; }
        [JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// A single stage id for this row, unlike the request's comma-separated StageIds string.
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// Arrives as a JSON number; a payload without this field leaves it at 0.
        /// </summary>
        [JsonProperty("validBidderNumber")]
        public int ValidBidderNumber { get; set; }
        /// <summary>
        /// Has no JsonProperty name, so Newtonsoft reads and writes it under the name Order; when
        /// the payload lacks it, it stays 0.
        /// </summary>
        public int Order { get; set; }
    }

    /// <summary>
    /// 投标人上传的文件
    /// </summary>
    public class BidFile
    {
        /// <summary>
        /// 业务ID
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }
        /// <summary>
        /// BidId
        /// </summary>
        [JsonProperty("bidId")]
        public string BidId { get; set; }
        /// <summary>
        /// 投标状态
        /// </summary>
        [JsonProperty("bidStatus")]
        public string BidStatus { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("bidTime")]
        public string BidTime { get; set; }
        /// <summary>
        /// 业务类型：开标会时间表填写附件类型=/tender/tenderCommon/bidOpening/timetable
        /// </summary>
        [JsonProperty("bidType")]
        public string BidType { get; set; }
        /// <summary>
        /// 投标文件ID
        /// </summary>
        [JsonProperty("fileId")]
        public string FileId { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        [JsonProperty("fileType")]
        public string FileType { get; set; }
    }

    /// <summary>
    /// 开标结果
    /// </summary>
    public class BidOpeningResultInfo
    {
        /// <summary>
        /// 开标方式
        /// 00 解密开标
        /// 01 在线解密
        /// 02 投递解密文件
        /// 03 银行解密
        /// </summary>
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }
        /// <summary>
        /// 评标方式
        /// 03 投递评标文件
        /// </summary>
        [JsonProperty("bidEvaluationMethod")]
        public string BidEvaluationMethod { get; set; }
        /// <summary>
        /// 投标人上传的文件
        /// </summary>
        [JsonProperty("bidFile")]
        public List<BidFile> BidFileList { get; set; }
        /// <summary>
        /// 行业名称
        /// </summary>
        [JsonProperty("industryName")]
        public string IndustryName { get; set; }

        /// <summary>
        /// Label for IndustryName, worked out on every read: "01" gives 工程, "02" gives 货物, "03"
        /// gives 服务. Null or any other code gives an empty string, since a C# switch on a null
        /// string falls to default.
        /// </summary>
        public string IndustryNameDesc
        {
            get
            {
                // String cases compare by exact ordinal equality, so a code such as "1" without
                // its leading zero matches nothing.
                switch (this.IndustryName)
                {
                    case "01":
                        return "工程";
                    case "02":
                        return "货物";
                    case "03":
                        return "服务";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// 记录人
        /// </summary>
        [JsonProperty("noteTaker")]
        public string NoteTaker { get; set; }
        /// <summary>
        /// 开标模式
        /// 00 一阶段开标
        /// 01 两阶段第一环节开标
        /// 02 两阶段第二环节
        /// </summary>
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }

        /// <summary>
        /// True only when OpenStageType is exactly "00" (one-stage opening); the two-stage codes
        /// "01" and "02", null and any other value all give false.
        /// </summary>
        public bool IsOneStepBidOpening
        {
            get
            {
                if (OpenStageType == "00")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 开标人
        /// </summary>
        [JsonProperty("openingSinger")]
        public string OpeningSinger { get; set; }
        /// <summary>
        /// 开标结果
        /// opening_status
        ///00 待开标
        ///01 开标完成
        ///02 开标中,
        /// </summary>
        [JsonProperty("openingStatus")]
        public string OpeningStatus { get; set; }

        /// <summary>
        /// Label for OpeningStatus: "00" 待开标, "01" 开标完成, "02" 开标中; any other value, null included,
        /// yields an empty string.
        /// </summary>
        public string OpeningStatusDesc
        {
            get
            {
                switch (this.OpeningStatus)
                {
                    case "00":
                        return "待开标";
                    case "01":
                        return "开标完成";
                    case "02":
                        return "开标中";
                    default:
                        return "";

                }
            }
        }

        /// <summary>
        /// True only for "01" (opening finished); "02", meaning opening is still in progress,
        /// counts as not opened, as do "00" and null.
        /// </summary>
        public bool IsOpened
        {
            get
            {
                return OpeningStatus == "01";
            }
        }
        /// <summary>
        /// 开标时间
        /// </summary>
        [JsonProperty("openingTime")]
        public string OpeningTime { get; set; }
        /// <summary>
        /// 解密起始时间，开标结果未开标时返回null。
        /// </summary>
        [JsonProperty("startDecryptTime")]
        public string StartDecryptTime { get; set; }
    }
}
