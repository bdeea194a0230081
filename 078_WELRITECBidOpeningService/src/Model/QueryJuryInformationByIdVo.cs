/*
 * Defines the JSON shapes for a jury and its members: company-avoidance rows, expert extraction
 * conditions, drawn experts, purchaser representatives, the per-stage member list and the jury
 * record itself. Almost every field arrives as a string, including counts, times and two-digit
 * codes. Each get-only label property (the ...Desc members, Type, CardName) has no JSON name and
 * is recomputed from its code on every read, so deserialization never sets it. Unknown or null
 * codes give an empty label, except in the few getters noted below that fall back to a fixed word.
 */
using System;

using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    /// <summary>
    /// A company the jury must avoid, tied to a jury and an application; AvoidType records whether
    /// the avoidance was added automatically or by hand.
    /// </summary>
    public class AvoidCompanEntityVo
    {
        /// <summary>
        /// 申请ID
        /// </summary>
        [JsonProperty("applyId")]
        public string ApplyId { get; set; }
        [JsonProperty("avoidCompany")]
        public string AvoidCompany { get; set; }
        [JsonProperty("avoidOrgcode")]
        public string AvoidOrgcode { get; set; }
        /// <summary>
        /// 屏蔽类型
        /// 00 自动屏蔽
        /// 01 手动屏蔽
        /// </summary>
        [JsonProperty("avoidType")]
        public string AvoidType { get; set; }

        /// <summary>
        /// Label for AvoidType: "00" 自动屏蔽, "01" 手动屏蔽; anything else, null included, gives
        /// string.Empty.
        /// </summary>
        public string AvoidTypeDesc
        {
            get
            {
                switch (this.AvoidType)
                {
                    case "00":
                        return "自动屏蔽";
                    case "01":
                        return "手动屏蔽";
                    default:
                        return string.Empty;
                }
            }
        }
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
        /// <summary>
        /// 集团类型
        /// 00 集团内
        /// 01 集团外
        /// </summary>
        [JsonProperty("groupType")]
        public string GroupType { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Ties this avoidance row to its jury, while ApplyId links it to the extraction
        /// application.
        /// </summary>
        [JsonProperty("juryId")]
        public string JuryId { get; set; }
        [JsonProperty("reason")]
        public string Reason { get; set; }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }

    /// <summary>
    /// One expert drawn for the jury, with personal, bank and location details plus data, title and
    /// use status codes.
    /// </summary>
    public class BidtIntensiveevalTenderIntensiveevalExpertEntityVo
    {
        /// <summary>
        /// Has no JSON name; Newtonsoft maps it as Order and it stays 0 when the payload lacks it.
        /// </summary>
        public int Order { get; set; }
        [JsonProperty("bank")]
        public string Bank { get; set; }
        [JsonProperty("bankAddress")]
        public string BankAddress { get; set; }
        [JsonProperty("bankCard")]
        public string BankCard { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("conId")]
        public string ConId { get; set; }
        [JsonProperty("county")]
        public string County { get; set; }
        [JsonProperty("dataStatus")]
        public string DataStatus { get; set; }

        /// <summary>
        /// Label for DataStatus: "00" maps to 废弃 and "01" to 正常; any other code, or null, gives
        /// string.Empty.
        /// </summary>
        public string DataStatusDesc
        {
            get
            {
                switch (this.DataStatus)
                {
                    case "00":
                        return "废弃";
                    case "01":
                        return "正常";
                    default:
                        return string.Empty;
                }
            }
        }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("idCard")]
        public string IdCard { get; set; }
        [JsonProperty("hereCompany")]
        public string HereCompany { get; set; }
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
        /// <summary>
        /// 职称
        /// </summary>
        [JsonProperty("technicalTitle")]
        public string TechnicalTitle { get; set; }
        /// <summary>
        /// Label for TechnicalTitle: "00" 中级, "01" 高级, "02" 正高级, otherwise string.Empty; the other
        /// title getters in this file use the same table.
        /// </summary>
        public string TechnicalTitleDesc
        {
            get
            {
                switch (this.TechnicalTitle)
                {
                    case "00":
                        return "中级";
                    case "01":
                        return "高级";
                    case "02":
                        return "正高级";
                    default:
                        return string.Empty;
                }
            }
        }
        [JsonProperty("province")]
        public string Province { get; set; }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// Label for UseStatus: "00" 临时, "01" 有效, "02" 作废, otherwise string.Empty;
        /// BidtIntensiveevalTenderRepresentEntityVo labels the same "00" code as 草稿 instead.
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                switch (this.UseStatus)
                {
                    case "00":
                        return "临时";
                    case "01":
                        return "有效";
                    case "02":
                        return "作废";
                    default:
                        return string.Empty;
                }
            }
        }

    }

    /// <summary>
    /// One condition used to draw experts: which expert library, level, title, group type and count
    /// were asked for, how many were actually drawn, and the draw result code.
    /// </summary>
    public class ExtractConditionEntityVo
    {   /// <summary>
        /// 申请ID
        /// </summary>
        [JsonProperty("applyId")]
        public string ApplyId { get; set; }
        [JsonProperty("batchNumber")]
        public string BatchNumber { get; set; }
        [JsonProperty("cityCode")]
        public string CityCode { get; set; }
        [JsonProperty("cityName")]
        public string CityName { get; set; }
        /// <summary>
        /// DatetimeEntity
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// EXPERT_LEVEL
        /// 00 1星
        /// 01 2星
        /// 02 3星
        /// 03 4星
        /// 04 5星
        /// </summary>
        [JsonProperty("expertLevel")]
        public string ExpertLevel { get; set; }
        /// <summary>
        /// Label for ExpertLevel, shifted by one from the code: "00" gives 1星 and "04" gives 5星;
        /// any other value gives string.Empty.
        /// </summary>
        public string ExpertLevelDesc
        {
            get
            {
                switch (this.ExpertLevel)
                {
                    case "00":
                        return "1星";
                    case "01":
                        return "2星";
                    case "02":
                        return "3星";
                    case "03":
                        return "4星";
                    case "04":
                        return "5星";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 专家人数
        /// </summary>
        [JsonProperty("expertNum")]
        public string ExpertNum { get; set; }
        /// <summary>
        /// 集团类型
        /// 00 集团内
        /// 01 集团外
        /// </summary>
        [JsonProperty("groupStatus")]
        public string GroupStatus { get; set; }

        /// <summary>
        /// Label for GroupStatus: "00" 集团内, "01" 集团外; AvoidCompanEntityVo keeps the same two codes
        /// in a field named GroupType and has no label for them.
        /// </summary>
        public string GroupStatusDesc
        {
            get
            {
                switch (this.GroupStatus)
                {
                    case "00":
                        return "集团内";
                    case "01":
                        return "集团外";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 专家组类型
        ///00 商务组
        ///01 技术组
        ///02 商务/技术组
        /// </summary>
        [JsonProperty("groupType")]
        public string GroupType { get; set; }

        /// <summary>
        /// Label for GroupType, which in this class means the expert group: "00" 商务组, "01" 技术组,
        /// "02" 商务/技术组, otherwise string.Empty.
        /// </summary>
        public string GroupTypeDesc
        {
            get
            {
                switch (this.GroupType)
                {
                    case "00":
                        return "商务组";
                    case "01":
                        return "技术组";
                    case "02":
                        return "商务/技术组";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 条件ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 新增标志
        /// </summary>
        [JsonProperty("isAdd")]
        public string IsAdd { get; set; }
        /// <summary>
        /// 可执行标志
        /// </summary>
        [JsonProperty("isExecute")]
        public string IsExecute { get; set; }
        /// <summary>
        /// 评委会ID
        /// </summary>
        [JsonProperty("juryId")]
        public string JuryId { get; set; }
        /// <summary>
        /// 实际人数
        /// </summary>
        [JsonProperty("realNum")]
        public string RealNum { get; set; }
        /// <summary>
        /// 抽取结果
        /// 00 成功
        /// 01 不足
        /// 02 抽取中
        /// </summary>
        [JsonProperty("resultStatus")]
        public string ResultStatus { get; set; }
        /// <summary>
        /// 专家库ID
        /// </summary>
        [JsonProperty("specialId")]
        public string SpecialId { get; set; }
        /// <summary>
        /// 专家库名称
        /// </summary>
        [JsonProperty("specialName")]
        public string SpecialName { get; set; }
        /// <summary>
        ///TECHNICAL_TITLE
        ///00 中级
        ///01 高级
        ///02 正高级
        /// </summary>
        [JsonProperty("technicalTitle")]
        public string TechnicalTitle { get; set; }
        /// <summary>
        /// Same title mapping as the other TechnicalTitle getters; null or an unknown code gives
        /// string.Empty.
        /// </summary>
        public string TechnicalTitleDesc
        {
            get
            {
                switch (this.TechnicalTitle)
                {
                    case "00":
                        return "中级";
                    case "01":
                        return "高级";
                    case "02":
                        return "正高级";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 专家类型
        /// 00 商务
        /// 01 投标人代表
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

    }


    /// <summary>
    /// Link record tying a representative to a tender, stage and package by id, plus its use
    /// status; it has no computed members.
    /// </summary>
    public class BidtIntensiveevalTenderRepresentEntityDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("packId")]
        public string PackId { get; set; }
        [JsonProperty("representId")]
        public string RepresentId { get; set; }
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }

    /// <summary>
    /// 采购方代表
    /// </summary>
    public class BidtIntensiveevalTenderRepresentEntityVo
    {
        /// <summary>
        /// Plain flag with no JSON name; Newtonsoft reads and writes it as IsSelect, and it starts
        /// false.
        /// </summary>
        public bool IsSelect { get; set; }
        [JsonProperty("cardType")]
        public string CardType { get; set; }
        /// <summary>
        /// Label for CardType: only "00" is known and gives 身份证; every other value returns an empty
        /// string.
        /// </summary>
        public string CardName
        {
            get
            {
                switch (CardType)
                {
                    case "00":
                        return "身份证";
                    default:
                        return "";
                }
            }
        }

        [JsonProperty("idCard")]
        public string IdCard { get; set; }
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Bound to the JSON field id, so the payload's id lands in RepresentId; the representId
        /// field of the Dto above is a separate JSON name.
        /// </summary>
        [JsonProperty("id")]
        public string RepresentId { get; set; }
        [JsonProperty("technicalTitle")]
        public string TechnicalTitle { get; set; }
        /// <summary>
        /// Title label: "00" 中级, "01" 高级, "02" 正高级, otherwise an empty string.
        /// </summary>
        public string TechnicalTitleDesc
        {
            get
            {
                switch (TechnicalTitle)
                {
                    case "00":
                        return "中级";
                    case "01":
                        return "高级";
                    case "02":
                        return "正高级";
                    default:
                        return "";
                }
            }
        }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// Label for UseStatus: "00" 草稿, "01" 有效, "02" 作废, otherwise an empty string.
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                switch (UseStatus)
                {
                    case "00":
                        return "草稿";
                    case "01":
                        return "有效";
                    case "02":
                        return "作废";
                    default:
                        return "";
                }
            }
        }
        [JsonProperty("userName")]
        public string UserName { get; set; }
        [JsonProperty("workCompany")]
        public string WorkCompany { get; set; }
    }

    /// <summary>
    /// One jury member listed for a stage, either an expert or a purchaser representative, with
    /// labels for sex, member type, expert specialty and leader flag.
    /// </summary>
    public class QueryExpertListByStageIdVo
    {
        public int Order { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("idCard")]
        public string IdCard { get; set; }
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
        [JsonProperty("sex")]
        public string Sex { get; set; }

        /// <summary>
        /// Only "01" gives 女; every other value, including null or an empty string, gives 男.
        /// </summary>
        public string SexDesc
        {
            get
            {
                if (Sex == "01") return "女"; else return "男";
            }
        }

        /// <summary>
        /// Holds the raw member-type code from the JSON field type; the capitalised Type property
        /// below turns it into a label.
        /// </summary>
        [JsonProperty("type")]
        public string type { get; set; }
        /// <summary>
        /// Label for the lowercase type code: "00" 专家, "01" 采购方代表, anything else string.Empty. It
        /// is get-only, so JSON never sets it.
        /// </summary>
        public string Type
        {
            get
            {
                if (type == "00") return "专家";
                else if (type == "01") return "采购方代表";
                else return string.Empty;
            }
        }
        /// <summary>
        /// Backing field that keeps the last label built by ExpertTypeDesc; it starts as an empty
        /// string and persists between reads.
        /// </summary>
        private string expertType = string.Empty;
        /// <summary>
        /// 专家类型：专家才有值
        /// </summary>
        [JsonProperty("expertType")]
        public string ExpertType { get; set; }

        /// <summary>
        /// Builds the specialty label by substring tests on ExpertType, appending in the fixed
        /// order 商务, 技术, 经济: "00,02" gives 商务经济 and "01" alone gives 技术. When ExpertType is null or
        /// empty, the field is not reset, so the getter returns whatever the previous non-empty
        /// read produced, or an empty string if there was none.
        /// </summary>
        public string ExpertTypeDesc
        {
            get
            {
                if (!string.IsNullOrEmpty(ExpertType))
                {
                    // Cleared before the tests so repeated reads do not keep appending to the old
                    // label.
                    expertType = string.Empty;
                    if (ExpertType.Contains("00")) expertType = "商务";
                    // Appends, so with both "00" and "01" present the label reads 商务技术.
                    if (ExpertType.Contains("01")) expertType += "技术";
                    if (ExpertType.Contains("02")) expertType += "经济";
                }

                return expertType;
            }
        }

        [JsonProperty("isLeader")]
        public string IsLeader { get; set; }
        /// <summary>
        /// Only "01" gives 是; any other value, null included, gives 否.
        /// </summary>
        public string IsLeaderDesc
        {
            get
            {
                if (IsLeader == "01") return "是"; else return "否";
            }
        }

        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        [JsonProperty("expertPackId")]
        public string ExpertPackId { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("stageId")]
        public string StageId { get; set; }


    }

    /// <summary>
    /// The jury record: committee type, how it is built, notification mode, evaluation times and
    /// place, and drawn-expert counts, all held as strings from JSON.
    /// </summary>
    public class QueryJuryInformationByIdVo
    {
        [JsonProperty("batchNumber")]
        public string BatchNumber { get; set; }
        /// <summary>
        /// 商务专家实际抽取
        /// </summary>
        [JsonProperty("businessExpertsSelectedNumber")]
        public string BusinessExpertsSelectedNumber { get; set; }
        [JsonProperty("company")]
        public string Company { get; set; }
        [JsonProperty("contactTel")]
        public string ContactTel { get; set; }
        [JsonProperty("evaluationEndTime")]
        public string EvaluationEndTime { get; set; }
        [JsonProperty("evaluationPlace")]
        public string EvaluationPlace { get; set; }
        [JsonProperty("evaluationStartTime")]
        public string EvaluationStartTime { get; set; }
        /// <summary>
        /// Counts like this one are strings, so arithmetic on them needs parsing first; an absent
        /// field stays null.
        /// </summary>
        [JsonProperty("expertsSelectedNumber")]
        public string ExpertsSelectedNumber { get; set; }
        [JsonProperty("extractApplicationContact")]
        public string ExtractApplicationContact { get; set; }
        [JsonProperty("extractionType")]
        public string ExtractionType { get; set; }
        /// <summary>
        /// Label for ExtractionType: "00" 资格审查委员会, "01" 评标委员会, otherwise string.Empty.
        /// </summary>
        public string ExtractionTypeDesc
        {
            get
            {
                switch (this.ExtractionType)
                {
                    case "00":
                        return "资格审查委员会";
                    case "01":
                        return "评标委员会";
                    default:
                        return string.Empty;
                }
            }
        }
        [JsonProperty("groupingstatisticsId")]
        public string GroupingstatisticsId { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 是否限制评标专家年龄
        /// </summary>
        [JsonProperty("isLimitOverAge")]
        public string IsLimitOverAge { get; set; }
        /// <summary>
        /// Label for IsLimitOverAge: "00" 不限制, "01" 限制, otherwise string.Empty.
        /// </summary>
        public string IsLimitOverAgeDesc
        {
            get
            {
                switch (this.IsLimitOverAge)
                {
                    case "00":
                        return "不限制";
                    case "01":
                        return "限制";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 标志
        ///1是评标委员会，
        ///2是资格审查委员会
        /// </summary>
        [JsonProperty("judgesGroupedStatus")]
        public string JudgesGroupedStatus { get; set; }
        /// <summary>
        /// Reads JudgesGroupedStatus as a yes/no code: "00" gives 否 and "01" gives 是; any other
        /// value, such as "1" or "2", gives string.Empty.
        /// </summary>
        public string JudgesGroupedStatusDesc
        {
            get
            {
                switch (this.JudgesGroupedStatus)
                {
                    case "00":
                        return "否";
                    case "01":
                        return "是";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 组建方式
        /// 00 随机抽取
        /// 01 直接指定
        /// </summary>
        [JsonProperty("juryBuildType")]
        public string JuryBuildType { get; set; }
        /// <summary>
        /// Label for JuryBuildType: "00" 随机抽取, "01" 直接指定, otherwise string.Empty.
        /// </summary>
        public string JuryBuildTypeDesc
        {
            get
            {
                switch (this.JuryBuildType)
                {
                    case "00":
                        return "随机抽取";
                    case "01":
                        return "直接指定";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// 施工类专家抽取
        /// </summary>
        [JsonProperty("juryExpertsNumber")]
        public string JuryExpertsNumber { get; set; }
        [JsonProperty("juryName")]
        public string JuryName { get; set; }
        [JsonProperty("juryPeopleNumber")]
        public string JuryPeopleNumber { get; set; }
        [JsonProperty("notificationMode")]
        public string NotificationMode { get; set; }
        /// <summary>
        /// Label for NotificationMode: "00" 语音通知, "01" 人工通知, otherwise string.Empty.
        /// </summary>
        public string NotificationModeDesc
        {
            get
            {
                switch (this.NotificationMode)
                {
                    case "00":
                        return "语音通知";
                    case "01":
                        return "人工通知";
                    default:
                        return string.Empty;
                }
            }
        }
        [JsonProperty("remarks")]
        public string Remarks { get; set; }
        /// <summary>
        /// Count of purchaser representatives, kept as a string like the other counts in this
        /// class.
        /// </summary>
        [JsonProperty("representNumber")]
        public string RepresentNumber { get; set; }
        [JsonProperty("superintendent")]
        public string Superintendent { get; set; }
        /// <summary>
        /// 货物和服务类专家抽取
        /// </summary>
        [JsonProperty("technicalExpertsSelectedNumber")]
        public string TechnicalExpertsSelectedNumber { get; set; }
    }
}
