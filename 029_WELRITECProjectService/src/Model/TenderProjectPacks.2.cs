/*
 * Holds one procurement project as it is exchanged with the platform, extending TenderProject with
 * pre-registration and formal-registration time windows, fee and payment states, and per-pack
 * data, all mapped to fixed JSON and XML names. The raw values stay as strings, and read-only
 * properties turn them into display strings and yes/no answers each time they are read; nothing is
 * cached, so changing a stored field changes every answer that depends on it. The bid-status
 * answers (CanBid, CanWithdrawalBid, CanLookOver, BidStatusStr and their Pre counterparts) all
 * read the same code field through the HASNOPACK and HASPACK constants and the literal "02". The
 * running-status answers likewise all read RunningStatus.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Comm.Library;
using WELRITEC.BaseModel;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 采购项目Model
    /// </summary>
    public class TenderProjectPacks : TenderProject
    {
        /// <summary>
        /// Starts PackInfoList and TSAttachmentFiles as empty lists so a freshly built instance can
        /// be enumerated at once, as HasRemoteOpening does, without a null check; SubjectInfoList
        /// and the round-info members are left null until they are set or deserialized.
        /// </summary>
        public TenderProjectPacks()
        {
            this.PackInfoList = new List<PackInfo>();
            this.TSAttachmentFiles = new List<AttachmentFile>();
        }

        /// <summary>
        /// The schedule fields below keep the platform's raw time text; each has a ...ToMinutes
        /// companion that converts it on every read.
        /// </summary>
        [XmlElement("preSignUpStartTime")]
        [JsonProperty("preSignUpStartTime")]
        public string PreSignUpStartTime { get; set; }

        //预登记开始时间秒转分
        public string PreSignUpStartTimeToMinutes
        {
            // Hands the stored PreSignUpStartTime to DateTimeConvert.ToMinutes and returns its
            // result unchanged. Because this getter has no JsonIgnore, Json.NET writes the
            // converted value out alongside the raw field, while XmlSerializer skips it as a
            // read-only property; every other ...ToMinutes property below behaves the same way.
            get
            {
                return DateTimeConvert.ToMinutes(PreSignUpStartTime);
            }
        }

        [XmlElement("preSignUpEndTime")]
        [JsonProperty("preSignUpEndTime")]
        public string PreSignUpEndTime { get; set; }

        //预登记结束时间秒转分
        public string PreSignUpEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreSignUpEndTime);
            }
        }

        [XmlElement("preBidStartTime")]
        [JsonProperty("preBidStartTime")]
        public string PreBidStartTime { get; set; }


        //预投标开始时间秒转分
        public string PreBidStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreBidStartTime);
            }
        }

        [XmlElement("preBidEndTime")]
        [JsonProperty("preBidEndTime")]
        public string PreBidEndTime { get; set; }


        //预投标结束时间秒转分
        public string PreBidEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreBidEndTime);
            }
        }

        [XmlElement("preOpenBidStartTime")]
        [JsonProperty("preOpenBidStartTime")]
        public string PreOpenBidStartTime { get; set; }


        //预开标开始时间秒转分
        public string PreOpenBidStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreOpenBidStartTime);
            }
        }

        [XmlElement("signUpStartTime")]
        [JsonProperty("signUpStartTime")]
        public string SignUpStartTime { get; set; }




        /// <summary>
        /// Same conversion pattern as the other time properties, applied to SignUpStartTime.
        /// </summary>
        public string SignUpStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(SignUpStartTime);
            }
        }

        [XmlElement("signUpEndTime")]
        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime { get; set; }


        //登记结束时间秒转分
        public string SignUpEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(SignUpEndTime);
            }
        }

        [XmlElement("bidStartTime")]
        [JsonProperty("bidStartTime")]
        public string BidStartTime { get; set; }


        //投标开始时间秒转分
        public string BidStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(BidStartTime);
            }
        }

        [XmlElement("bidEndTime")]
        [JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }


        //投标结束时间秒转分
        public string BidEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(BidEndTime);
            }
        }

        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }


        //开标开始时间秒转分
        public string OpenBidStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(OpenBidStartTime);
            }
        }

        /// <summary>
        /// The flag and status fields below are stored exactly as received, and the bool properties
        /// further down compare them against HASPACK, HASNOPACK or literal codes.
        /// </summary>
        [XmlElement("bidBond")]
        [JsonProperty("bidBond")]
        public string BidBond { get; set; }

        [XmlElement("preisSignUp")]
        [JsonProperty("preisSignUp")]
        public string PreIsSignUp { get; set; }

        [XmlElement("isSignUp")]
        [JsonProperty("isSignUp")]
        public string IsSignUp { get; set; }

        [XmlElement("prebidStatus")]
        [JsonProperty("prebidStatus")]
        public string PrebidStatus { get; set; }


        [XmlElement("bidStatus")]
        [JsonProperty("bidStatus")]
        public string BidStatus { get; set; }

        [XmlElement("isRemoteOpening")]
        [JsonProperty("isRemoteOpening")]
        public string IsRemoteOpening { get; set; }

        //true 开启远程开标
        public bool HasRemoteOpening
        {
            // Answers at two levels: when the base class reports packs, a single pack with remote
            // opening is enough to return true. Otherwise, or when no pack has it, the
            // project-level IsRemoteOpening decides. Example: two packs both false and
            // IsRemoteOpening "1" gives true; packs present with one true gives true whatever
            // IsRemoteOpening holds.
            get
            {
                // PackInfoList is enumerated only when HasPack is true; the constructor's empty
                // list means a fresh object simply skips the loop.
                if (HasPack)
                {
                    foreach (PackInfo item in this.PackInfoList)
                    {
                        if (item.HasRemoteOpening)
                            return true;
                    }
                }
                // Two codes count as enabled here, the literal "1" and the HASPACK constant, so
                // either form sent by the platform turns remote opening on.
                return this.IsRemoteOpening == "1"
                    || this.IsRemoteOpening == HASPACK;
            }
        }


        /// <summary>
        /// Per-pack details for projects split into packs; HasRemoteOpening reads each entry's own
        /// HasRemoteOpening.
        /// </summary>
        [XmlElement("packInfoList")]
        [JsonProperty("packInfoList")]
        public List<PackInfo> PackInfoList { get; set; }

        //采购文件费缴纳状态01已提交02已确认03不通过
        [XmlElement("bidDocPayStatus")]
        [JsonProperty("bidDocPayStatus")]
        public string BidDocPayAuditStatus { get; set; }


        //预登记采购文件费缴纳状态01已提交02已确认03不通过
        [XmlElement("preBidDocPayStatus")]
        [JsonProperty("preBidDocPayStatus")]
        public string PreBidDocPayAuditStatus { get; set; }

        //是否收取文件费 0否 1是
        [XmlElement("isSaleDocfee")]
        [JsonProperty("isSaleDocfee")]
        public string IsSaleDocfee { get; set; }


        //是否收取文件费 0否 1是
        [XmlElement("preIsSaleDocfee")]
        [JsonProperty("preIsSaleDocfee")]
        public string PreIsSaleDocfee { get; set; }

        //文件费订单号
        [XmlElement("bidDocFeeOrderNo")]
        [JsonProperty("bidDocFeeOrderNo")]
        public string BidDocFeeOrderNo { get; set; }

        //文件费订单号
        [XmlElement("preBidDocFeeOrderNo")]
        [JsonProperty("preBidDocFeeOrderNo")]
        public string PreBidDocFeeOrderNo { get; set; }

        //是否有投标文件 0否 1是
        [XmlElement("isHaveBidDoc")]
        [JsonProperty("isHaveBidDoc")]
        public string IsHaveBidDoc { get; set; }

        //是否有投标文件 0否 1是
        [XmlElement("preIsHaveBidDoc")]
        [JsonProperty("preIsHaveBidDoc")]
        public string PreIsHaveBidDoc { get; set; }

        //是否收取服务费 0否 1是
        [XmlElement("isSaleBidServicefee")]
        [JsonProperty("isSaleBidServicefee")]
        public string IsSaleBidServicefee { get; set; }

        //是否收取服务费 0否 1是
        [XmlElement("preIsSaleBidServicefee")]
        [JsonProperty("preIsSaleBidServicefee")]
        public string PreIsSaleBidServicefee { get; set; }


        //服务费缴纳状态01已提交02已确认03不通过
        [XmlElement("bidServicePayStatus")]
        [JsonProperty("bidServicePayStatus")]
        public string BidServicePayStatus { get; set; }


        //预登记服务费缴纳状态01已提交02已确认03不通过
        [XmlElement("preBidServicePayStatus")]
        [JsonProperty("preBidServicePayStatus")]
        public string PreBidServicePayStatus { get; set; }

        //是否二阶段开标 0否 1是
        [XmlElement("isTwoBidOpening")]
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }

        //二阶段开标无价格开始时间
        [XmlElement("openBidUnPriceStartTime")]
        [JsonProperty("openBidUnPriceStartTime")]
        public string OpenBidUnPriceStartTime { get; set; }


        //二阶段开标无价格开始时间秒转分
        public string OpenBidUnPriceStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(OpenBidUnPriceStartTime);
            }
        }

        //采购文件费预登记出售时间
        [XmlElement("preDocSaleStartTime")]
        [JsonProperty("preDocSaleStartTime")]
        public string PreDocSaleStartTime { get; set; }

        //预登记采购文件出售开始时间秒转分
        public string PreDocSaleStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreDocSaleStartTime);
            }
        }

        //采购文件费预登记出售时间
        [XmlElement("preDocSaleEndTime")]
        [JsonProperty("preDocSaleEndTime")]
        public string PreDocSaleEndTime { get; set; }

        //预登记采购文件出售结束时间秒转分
        public string PreDocSaleEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreDocSaleEndTime);
            }
        }


        //采购文件预登记下载时间
        [XmlElement("preDocDownloadStartTime")]
        [JsonProperty("preDocDownloadStartTime")]
        public string PreDocDownloadStartTime { get; set; }

        //预登记采购文件下载开始时间秒转分
        public string PreDocDownloadStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreDocDownloadStartTime);
            }
        }

        //采购文件预登记下载时间
        [XmlElement("preDocDownloadEndTime")]
        [JsonProperty("preDocDownloadEndTime")]
        public string PreDocDownloadEndTime { get; set; }

        //预登记采购文件下载结束时间秒转分
        public string PreDocDownloadEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(PreDocDownloadEndTime);
            }
        }

        //采购文件费出售时间
        [XmlElement("docSaleStartTime")]
        [JsonProperty("docSaleStartTime")]
        public string DocSaleStartTime { get; set; }

        //采购文件出售开始时间秒转分
        public string DocSaleStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(DocSaleStartTime);
            }
        }

        //采购文件费出售时间
        [XmlElement("docSaleEndTime")]
        [JsonProperty("docSaleEndTime")]
        public string DocSaleEndTime { get; set; }


        //采购文件出售结束时间秒转分
        public string DocSaleEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(DocSaleEndTime);
            }
        }


        //采购文件下载时间
        [XmlElement("docDownloadStartTime")]
        [JsonProperty("docDownloadStartTime")]
        public string DocDownloadStartTime { get; set; }

        //采购文件下载开始时间秒转分
        public string DocDownloadStartTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(DocDownloadStartTime);
            }
        }

        //采购文件下载时间
        [XmlElement("docDownloadEndTime")]
        [JsonProperty("docDownloadEndTime")]
        public string DocDownloadEndTime { get; set; }


        //采购文件下载结束时间秒转分
        public string DocDownloadEndTimeToMinutes
        {
            get
            {
                return DateTimeConvert.ToMinutes(DocDownloadEndTime);
            }
        }

        //文件费支付状态说明
        [XmlElement("bidDocPayStatusMemo")]
        [JsonProperty("bidDocPayStatusMemo")]
        public string BidDocPayStatusMemo { get; set; }

        //预登录标书费支付状态说明
        [XmlElement("preBidDocPayStatusMemo")]
        [JsonProperty("preBidDocPayStatusMemo")]
        public string PreBidDocPayStatusMemo { get; set; }

        //服务费支付状态说明
        [XmlElement("bidServicePayStatusMemo")]
        [JsonProperty("bidServicePayStatusMemo")]
        public string BidServicePayStatusMemo { get; set; }

        //预登记服务费支付状态说明
        [XmlElement("preBidServicePayStatusMemo")]
        [JsonProperty("preBidServicePayStatusMemo")]
        public string PreBidServicePayStatusMemo { get; set; }


        //最高投标限价
        [XmlElement("limitPrice")]
        [JsonProperty("limitPrice")]
        public string LimitPrice { get; set; }

        //是否匿名投标  0 不开启匿名； 1 开启匿名；
        [XmlElement("isAnonymous")]
        [JsonProperty("isAnonymous")]
        public string IsAnonymous { get; set; }

        //开标记录确认状态 0:待确认 1:通过 2:不通过
        [XmlElement("bidOpeningResultConfirmStatus")]
        [JsonProperty("bidOpeningResultConfirmStatus")]
        public string BidOpeningResultConfirmStatus { get; set; }

        //开标记录是否已上传 0:否 1:是
        [XmlElement("isUploadBidOpeningInfo")]
        [JsonProperty("isUploadBidOpeningInfo")]
        public string IsUploadBidOpeningInfo { get; set; }

        //应标商
        [XmlElement("purchaseSubjectType")]
        [JsonProperty("purchaseSubjectType")]
        public string PurchaseSubjectType { get; set; }

        //询标方式
        [XmlElement("inquireCompareType")]
        [JsonProperty("inquireCompareType")]
        public string InquireCompareType { get; set; }

        //项目状态
        [XmlElement("tenderStatus")]
        [JsonProperty("tenderStatus")]
        public string TenderStatus { get; set; }

        /// <summary>
        /// Raw round marker; any non-empty text, including "0", makes IsMultipleRounds true, and
        /// null or "" makes it false.
        /// </summary>
        [XmlElement("currentRound")]
        [JsonProperty("currentRound")]
        public string CurrentRound { get; set; }

        /// <summary>
        /// 是否为多轮报价项目（平台给出了当前轮次）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsMultipleRounds { get { return !string.IsNullOrEmpty(CurrentRound); } }

        /// <summary>
        /// 是否为询比价项目（平台给出了询标方式）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsInquireCompareTender { get { return !string.IsNullOrEmpty(InquireCompareType); } }

        /// <summary>
        /// Carries only a JSON name, so XmlSerializer falls back to the property name
        /// SubjectInfoList as the element name.
        /// </summary>
        [JsonProperty("subjectInfoList")]
        public List<SubjectInfo> SubjectInfoList { get; set; }

        /// <summary>
        /// 特殊采购公告(单笔限额^账户ID) 
        /// </summary>
        [XmlElement("tsAttachmentFileList")]
        [JsonProperty("tsAttachmentFileList")]
        public List<AttachmentFile> TSAttachmentFiles { get; set; }

        //预发标文件是否后台下载解密 0否1是
        [JsonProperty("preBidFileDecryptionMethod")]
        [XmlElement("preBidFileDecryptionMethod")]
        public string PreBidFileDecryptionMethod { get; set; }

        //预登记 主办方发标文件解密方式 true表示后台解密 false 表示客户端解密
        public bool IsPreBidFileServerDecryption
        {
            // Null, empty or any code other than exactly "02" yields false, meaning client-side
            // decryption; the comparison is ordinal and case-sensitive.
            get
            {
                return !string.IsNullOrEmpty(PreBidFileDecryptionMethod) && PreBidFileDecryptionMethod.Equals("02");
            }
        }


        //发标文件是否后台下载解密 0否1是
        [JsonProperty("bidFileDecryptionMethod")]
        [XmlElement("bidFileDecryptionMethod")]
        public string BidFileDecryptionMethod { get; set; }

        //招标公示结束时间
        [XmlElement("objectionEndTime")]
        [JsonProperty("objectionEndTime")]
        public string ObjectionEndTime { get; set; }

        //主办方发标文件解密方式 true表示后台解密 false 表示客户端解密
        public bool IsBidFileServerDecryption
        {
            get
            {
                // Same rule as IsPreBidFileServerDecryption but for the formal stage: true only
                // when BidFileDecryptionMethod is exactly "02".
                return !string.IsNullOrEmpty(BidFileDecryptionMethod) && BidFileDecryptionMethod.Equals("02");
            }
        }

        //是否有第二合格中标候选人 0否 1是
        [XmlElement("isHasSecondBidPrice")]
        [JsonProperty("isHasSecondBidPrice")]
        public string IsHasSecondBidPrice { get; set; }

        public bool HasSecondBidPrice
        {
            get
            {
                // True only when IsHasSecondBidPrice equals the HASPACK constant; null, empty or
                // any other code gives false.
                return !string.IsNullOrEmpty(IsHasSecondBidPrice) && IsHasSecondBidPrice.Equals(HASPACK);
            }
        }

        //标签（类型自定义）
        [XmlIgnore]
        [JsonIgnore]
        public object Tag { get; set; }

        //是否已预登记
        [XmlIgnore]
        [JsonIgnore]
        public bool HasPreSignUp
        {
            get
            {
                // Registration flags are compared with HASPACK; any other value, including null,
                // means not registered.
                return this.PreIsSignUp == HASPACK;
            }
        }

        //是否已登记
        [JsonIgnore]
        [XmlIgnore]
        public bool HasSignUp
        {
            get
            {
                return this.IsSignUp == HASPACK;
            }
        }

        //预投标查看/撤回投标状态
        [JsonIgnore]
        [XmlIgnore]
        public string PrebidStatusStr
        {
            get
            {
                // Delegates to GetBidStatusStr so the pre-bid and formal stages share one
                // code-to-text mapping.
                return GetBidStatusStr(this.PrebidStatus);
            }
        }

        //投标查看/撤回投标状态
        [XmlIgnore]
        [JsonIgnore]
        public string BidStatusStr
        {
            get
            {
                return GetBidStatusStr(this.BidStatus);
            }
        }


        //是否可以投标
        [JsonIgnore]
        [XmlIgnore]
        public bool PreCanBid
        {
            get
            {
                // HASNOPACK (no bid yet) and "02" (bid withdrawn) both allow bidding, so a
                // withdrawn bid can be submitted again; a null status allows nothing.
                return this.PrebidStatus == HASNOPACK ||
                       this.PrebidStatus == "02";
            }
        }

        //是否可以撤回投标
        [JsonIgnore]
        [XmlIgnore]
        public bool PreCanWithdrawalBid
        {
            get
            {
                // Withdrawal is offered only while the status equals HASPACK, the code
                // GetBidStatusStr shows as 已投标.
                return this.PrebidStatus == HASPACK;
            }
        }

        //是否查看投标
        [JsonIgnore]
        [XmlIgnore]
        public bool PreCanLookOver
        {
            get
            {
                // Only status "02" enables viewing, so in that state PreCanBid and PreCanLookOver
                // are both true at once.
                return this.PrebidStatus == "02";
            }
        }

        //是否可以投标
        [XmlIgnore]
        [JsonIgnore]
        public bool CanBid
        {
            get
            {
                // Mirrors PreCanBid on the formal-stage BidStatus: HASNOPACK or "02" allow a bid,
                // anything else does not.
                return this.BidStatus == HASNOPACK
                    || this.BidStatus == "02";
            }
        }

        //是否可以撤回投标
        [XmlIgnore]
        [JsonIgnore]
        public bool CanWithdrawalBid
        {
            get
            {
                // Mirrors PreCanWithdrawalBid: true only when BidStatus equals HASPACK.
                return this.BidStatus == HASPACK;
            }
        }

        //是否查看投标
        [JsonIgnore]
        [XmlIgnore]
        public bool CanLookOver
        {
            get
            {
                // Mirrors PreCanLookOver: true only for BidStatus "02", which also leaves CanBid
                // true.
                return this.BidStatus == "02";
            }
        }


        /// <summary>
        /// Maps a bid status code to its display text for PrebidStatusStr and BidStatusStr. Using
        /// HASNOPACK and HASPACK as case labels requires both to be compile-time string constants,
        /// and the switch only compiles if they differ from each other and from "02", so the three
        /// states can never overlap.
        /// </summary>
        private string GetBidStatusStr(string status)
        {
            // A switch on a null string matches no case label, so a missing status falls through
            // to the empty-string result.
            switch (status)
            {
                case HASNOPACK:
                    return "未投标";
                case HASPACK:
                    return "已投标";
                case "02":
                    return "已撤标";
                default:
                    // Unknown codes, null included, return "" instead of throwing, so a caller can
                    // bind the result directly to a label.
                    return "";
            }
        }


        
        //回标详情列表
        [JsonProperty("PprojectRoundInfo")]
        [XmlElement("projectRoundInfo")]
        public ProjectRoundInfo CurrentProjectRoundInfo { get; set; }

        // 历史轮次
        [JsonProperty("PprojectRoundInfoList")]
        [XmlElement("projectRoundInfoList")]
        public List<ProjectRoundInfo> HistoryProjectRoundInfoList { get; set; }

        /// <summary>
        /// The editing, bidding, download, purchase, payment and opening permissions below,
        /// together with GetRunningStatusStr, are all derived from this single field.
        /// </summary>
        [JsonProperty("runningStatus")]
        [XmlElement("runningStatus")]
        public string RunningStatus { get; set; } //项目开始前：为空， 项目开始后：01， 项目结束：02

        public bool IsCanEdit //是否可修改
        {
            get
            {
                // Editing is blocked only once RunningStatus is "02"; null, empty, HASPACK and any
                // other value leave it allowed.
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    RunningStatus == "02")
                {
                    return false;
                }
                return true;
            }
        }

        public bool IsCanBid //是否可应标
        { 
            get
            {
                // Bidding stays open only while RunningStatus is neither HASPACK nor "02", so a
                // null or empty status (not yet started) returns true. IsCanDown, IsCanBuyBidDoc
                // and IsCanPayBidFree below repeat this rule exactly.
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    (RunningStatus == HASPACK || RunningStatus == "02"))
                {
                    return false;
                }
                return true;
            }
        }

        public bool IsCanDown //是否可下载
        {
            get
            {
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    (RunningStatus == HASPACK || RunningStatus == "02"))
                {
                    return false;
                }
                return true;
            }
        }

        public bool IsCanBuyBidDoc //是否可购买标书
        {
            get
            {
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    (RunningStatus == HASPACK || RunningStatus == "02"))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Bid opening, like editing, is refused only for "02", so it stays allowed while
        /// RunningStatus equals HASPACK even though bidding and payment are already closed.
        /// </summary>
        public bool IsCanOpeningBid //是否可开标
        {
            get
            {
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    RunningStatus == "02")
                {
                    return false;
                }
                return true;
            }
        }

        public bool IsCanPayBidFree //是否可交费
        {
            get
            {
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    (RunningStatus == HASPACK || RunningStatus == "02"))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Pack-level opening uses the same single-code rule as IsCanOpeningBid; only "02" returns
        /// false.
        /// </summary>
        public bool IsPackCanOpeningBid //分包是否可开标
        {
            get
            {
                if (!string.IsNullOrEmpty(RunningStatus) &&
                    RunningStatus == "02")
                {
                    return false;
                }
                return true;
            }
        }

        //获取对应项目开售状态
        public string GetRunningStatusStr()
        {
            // Starts from "" so a null, empty or unrecognised RunningStatus shows no text.
            string statusStr = "";
            if (!string.IsNullOrEmpty(RunningStatus))
            {
                // Because GetBidStatusStr already requires "02", HASPACK and HASNOPACK to be
                // distinct, at most one of these branches can match, and the order of the checks
                // does not change the result.
                if (RunningStatus == "02")
                {
                    statusStr = "已终止";
                }
                else if (this.RunningStatus == HASPACK)
                {
                    statusStr = "已结束";
                }
                else if (this.RunningStatus == HASNOPACK)
                {
                    statusStr = "进行中";
                }
            }
            // Example: RunningStatus HASNOPACK gives 进行中, HASPACK gives 已结束, "02" gives 已终止, and
            // any other value gives "".
            return statusStr;
        }
    }
}
