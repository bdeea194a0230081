/*
 * Holds a tender project's detail record as exchanged over XML or JSON, extending TenderProject
 * with stage time windows, fee and payment states, bid status codes and the list of packs. Each
 * raw time string has a companion ToMinutes property that passes it through
 * Comm.Library.DateTimeConvert.ToMinutes on every read, so the string remains the only stored
 * value. Status codes stay as strings, and the read-only flags compare them against the HASPACK
 * and HASNOPACK constants and the literal "02". GetBidStatusStr turns a status code into display
 * text, and HasRemoteOpening combines per-pack flags from PackInfoList with the project-level
 * IsRemoteOpening code.
 */
using System.Collections.Generic;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// Every serialized member carries matching XmlElement and JsonProperty names, so one object
    /// maps to both formats under the same camelCase keys; renaming one attribute without the other
    /// makes the XML and JSON shapes differ.
    /// </summary>
    public class TenderProjectPacks:TenderProject
    {
        /// <summary>
        /// Starts PackInfoList empty rather than null, so a new object can be enumerated by
        /// HasRemoteOpening and callers right away.
        /// </summary>
        public TenderProjectPacks()
        {
            // A caller that later assigns null replaces this list, and the foreach in
            // HasRemoteOpening then throws whenever HasPack is true.
            PackInfoList = new List<PackInfo>();
        }

        /// <summary>
        /// 预证书注册开始时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("preSignUpStartTime")]
        [Newtonsoft.Json.JsonProperty("preSignUpStartTime")]
        public string PreSignUpStartTime { get; set; }

        /// <summary>
        /// Has no XmlIgnore or JsonIgnore attribute, unlike the flags further down, so Json.NET
        /// writes it on serialization; it has no setter, so incoming data cannot set it.
        /// </summary>
        public string PreSignUpStartTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(PreSignUpStartTime); } }

        /// <summary>
        /// 预证书注册截止时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("preSignUpEndTime")]
        [Newtonsoft.Json.JsonProperty("preSignUpEndTime")]
        public string PreSignUpEndTime { get; set; }

        /// <summary>
        /// Nothing here checks PreSignUpEndTime before conversion, so whatever ToMinutes returns
        /// for a null or empty string is passed straight to the caller.
        /// </summary>
        public string PreSignUpEndTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(PreSignUpEndTime); } }

        /// <summary>
        /// 预标书下载开始时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidStartTime")]
        [Newtonsoft.Json.JsonProperty("preBidStartTime")]
        public string PreBidStartTime { get; set; }

        /// <summary>
        /// Start of the pre-bid document download window, recomputed from PreBidStartTime on each
        /// access rather than cached.
        /// </summary>
        public string PreBidStartTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(PreBidStartTime); }
        }

        /// <summary>
        /// 预标书下载截止时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidEndTime")]
        [Newtonsoft.Json.JsonProperty("preBidEndTime")]
        public string PreBidEndTime { get; set; }

        /// <summary>
        /// Converted independently of PreBidStartTimeToMinutes, so no ordering between the start
        /// and end of the window is checked here.
        /// </summary>
        public string PreBidEndTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(PreBidEndTime); } }

        /// <summary>
        /// 预标书开启时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("preOpenBidStartTime")]
        [Newtonsoft.Json.JsonProperty("preOpenBidStartTime")]
        public string PreOpenBidStartTime { get; set; }

        /// <summary>
        /// The pre-bid opening has only a start time; there is no matching end property.
        /// </summary>
        public string PreOpenBidStartTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(PreOpenBidStartTime); } }
        
        /// <summary>
        /// 证书注册开始时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("signUpStartTime")]
        [Newtonsoft.Json.JsonProperty("signUpStartTime")]
        public string SignUpStartTime { get; set; }

        /// <summary>
        /// Formal-stage counterpart of PreSignUpStartTimeToMinutes: the Pre-prefixed members
        /// describe the pre-registration stage and the unprefixed ones the formal stage.
        /// </summary>
        public string SignUpStartTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(SignUpStartTime); } }

        /// <summary>
        /// 证书注册截止时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("signUpEndTime")]
        [Newtonsoft.Json.JsonProperty("signUpEndTime")]
        public string SignUpEndTime { get; set; }

        /// <summary>
        /// Closes the certificate registration window that SignUpStartTimeToMinutes opens.
        /// </summary>
        public string SignUpEndTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(SignUpEndTime); } }

        /// <summary>
        /// 标书下载开始时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidStartTime")]
        [Newtonsoft.Json.JsonProperty("bidStartTime")]
        public string BidStartTime { get; set; }

        /// <summary>
        /// Start of the formal bid document download window.
        /// </summary>
        public string BidStartTimeToMinutes
        {
            // Same conversion as the other ToMinutes properties, so a change in
            // DateTimeConvert.ToMinutes changes every displayed time in this class at once.
            get { return Comm.Library.DateTimeConvert.ToMinutes(BidStartTime); }
        }

        /// <summary>
        /// 标书下载截止时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidEndTime")]
        [Newtonsoft.Json.JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }

        /// <summary>
        /// End of the formal bid document download window, read fresh from BidEndTime each time.
        /// </summary>
        public string BidEndTimeToMinutes { get { return Comm.Library.DateTimeConvert.ToMinutes(BidEndTime); } }

        /// <summary>
        /// 开启时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("openBidStartTime")]
        [Newtonsoft.Json.JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// Bid opening start; like the pre-bid opening, no end time is exposed.
        /// </summary>
        public string OpenBidStartTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(OpenBidStartTime); }
        }
        
        /// <summary>
        /// 投标保证金缴纳金额
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidBond")]
        [Newtonsoft.Json.JsonProperty("bidBond")]
        public string BidBond { get; set; }

        /// <summary>
        /// 是否注册证书  0：不需要 1：不限分标  2：分标注册
        /// </summary>
        [System.Xml.Serialization.XmlElement("preisSignUp")]
        [Newtonsoft.Json.JsonProperty("preisSignUp")]
        public string PreIsSignUp { get; set; }

        /// <summary>
        /// 是否注册证书  0：不需要 1：不限分标  2：分标注册
        /// </summary>
        [System.Xml.Serialization.XmlElement("isSignUp")]
        [Newtonsoft.Json.JsonProperty("isSignUp")]
        public string IsSignUp { get; set; }

        /// <summary>
        /// 当前预登记状态 00:未投标 01:已投标  02：已撤标
        /// </summary>
        [System.Xml.Serialization.XmlElement("prebidStatus")]
        [Newtonsoft.Json.JsonProperty("prebidStatus")]
        public string PrebidStatus { get; set; }

        /// <summary>
        /// 当前投标状态 00:未投标 01:已投标  02：已撤标
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidStatus")]
        [Newtonsoft.Json.JsonProperty("bidStatus")]
        public string BidStatus { get; set; }

        /// <summary>
        /// 不限分标 0：不开启 1：开启   分标 2：分标开启
        /// </summary>
        [System.Xml.Serialization.XmlElement("isRemoteOpening")]
        [Newtonsoft.Json.JsonProperty("isRemoteOpening")]
        public string IsRemoteOpening { get; set; }

        /// <summary>
        /// 获取是否远程开标
        /// </summary>
        public bool HasRemoteOpening
        {
            // A project counts as remotely opened if any pack says so, or else if the
            // project-level code says so.
            get
            {
                // HasPack comes from the base class; when it is false the packs are never
                // consulted, even if PackInfoList has entries.
                if (HasPack)
                {
                    // Returns on the first pack whose own HasRemoteOpening is true, so one such
                    // pack is enough to mark the whole project.
                    foreach (var item in PackInfoList)
                    {
                        if (item.HasRemoteOpening)
                        { return true; }
                    }
                }
                // Fallback when no pack reports remote opening: "1" and the HASPACK constant both
                // count as enabled. Example: HasPack true, two packs both false, IsRemoteOpening
                // "1" gives true; with "0" it gives false.
                return (IsRemoteOpening == "1" || IsRemoteOpening == HASPACK);
            }
        }

        /// <summary>
        /// 分标列表
        /// </summary>
        [System.Xml.Serialization.XmlElement("packInfoList")]
        [Newtonsoft.Json.JsonProperty("packInfoList")]
        public List<Model.PackInfo> PackInfoList { get; set; }

        /// <summary>
        /// 投标文件费支付状态 0:等待供应商支付 1：供应商已支付 2：无需支付 3:等待运营方核验 4:运营方核验拒绝 5:运营方核验通过
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidDocPayStatus")]
        [Newtonsoft.Json.JsonProperty("bidDocPayStatus")]
        public string BidDocPayAuditStatus { get; set; }

        /// <summary>
        /// 预登记文件费支付状态   0:等待供应商支付 1：供应商已支付 2：无需支付 3:等待运营方核验 4:运营方核验拒绝 5:运营方核验通过
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidDocPayStatus")]
        [Newtonsoft.Json.JsonProperty("preBidDocPayStatus")]
        public string PreBidDocPayAuditStatus { get; set; }

        /// <summary>
        /// 投标文件费是否销售  0：不销售 1：销售
        /// </summary>
        [System.Xml.Serialization.XmlElement("isSaleDocfee")]
        [Newtonsoft.Json.JsonProperty("isSaleDocfee")]
        public string IsSaleDocfee { get; set; }

        /// <summary>
        /// 预登记文件费是否销售   0：不销售 1：销售
        /// </summary>
        [System.Xml.Serialization.XmlElement("preIsSaleDocfee")]
        [Newtonsoft.Json.JsonProperty("preIsSaleDocfee")]
        public string PreIsSaleDocfee { get; set; }

        /// <summary>
        /// 投标文件费订单编号
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidDocFeeOrderNo")]
        [Newtonsoft.Json.JsonProperty("bidDocFeeOrderNo")]
        public string BidDocFeeOrderNo { get; set; }

        /// <summary>
        /// 预登记文件费订单编号
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidDocFeeOrderNo")]
        [Newtonsoft.Json.JsonProperty("preBidDocFeeOrderNo")]
        public string PreBidDocFeeOrderNo { get; set; }

        /// <summary>
        /// 投标文件是否有预算
        /// </summary>
        [System.Xml.Serialization.XmlElement("isHaveBidDoc")]
        [Newtonsoft.Json.JsonProperty("isHaveBidDoc")]
        public string IsHaveBidDoc { get; set; }
        /// <summary>
        /// 预登记文件是否有预算
        /// </summary>
        [System.Xml.Serialization.XmlElement("preIsHaveBidDoc")]
        [Newtonsoft.Json.JsonProperty("preIsHaveBidDoc")]
        public string PreIsHaveBidDoc { get; set; }

        /// <summary>
        /// 投标时是否交交易服务费
        /// </summary>
        [System.Xml.Serialization.XmlElement("isSaleBidServicefee")]
        [Newtonsoft.Json.JsonProperty("isSaleBidServicefee")]
        public string IsSaleBidServicefee { get; set; }
        /// <summary>
        /// 预登记时是否交交易服务费
        /// </summary>
        [System.Xml.Serialization.XmlElement("preIsSaleBidServicefee")]
        [Newtonsoft.Json.JsonProperty("preIsSaleBidServicefee")]
        public string PreIsSaleBidServicefee { get; set; }

        /// <summary>
        ///投标时交易服务费支付状态 0:等待供应商支付 1：供应商已支付 2：无需支付 3:等待运营方核验 4:运营方核验拒绝 5:运营方核验通过
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidServicePayStatus")]
        [Newtonsoft.Json.JsonProperty("bidServicePayStatus")]
        public string BidServicePayStatus { get; set; }

        /// <summary>
        ///预登记时交易服务费支付状态 0:等待供应商支付 1：供应商已支付 2：无需支付 3:等待运营方核验 4:运营方核验拒绝 5:运营方核验通过
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidServicePayStatus")]
        [Newtonsoft.Json.JsonProperty("preBidServicePayStatus")]
        public string PreBidServicePayStatus { get; set; }

        /// <summary>
        /// 是否二次报价  0：开启 1：分两次唱标
        /// </summary>
        [System.Xml.Serialization.XmlElement("isTwoBidOpening")]
        [Newtonsoft.Json.JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }

        /// <summary>
        /// 二次报价时间  唱标时间
        /// </summary>
        [System.Xml.Serialization.XmlElement("openBidUnPriceStartTime")]
        [Newtonsoft.Json.JsonProperty("openBidUnPriceStartTime")]
        public string OpenBidUnPriceStartTime { get; set; }

        /// <summary>
        /// Time of the second price reading, meaningful together with IsTwoBidOpening.
        /// </summary>
        public string OpenBidUnPriceStartTimeToMinutes
        {
            // Read-only and unsettable from incoming data; only OpenBidUnPriceStartTime is filled
            // by deserialization.
            get { return Comm.Library.DateTimeConvert.ToMinutes(OpenBidUnPriceStartTime); }
        }

        /// <summary>
        /// 预登记文件销售时间 开始
        /// </summary>
        [System.Xml.Serialization.XmlElement("preDocSaleStartTime")]
        [Newtonsoft.Json.JsonProperty("preDocSaleStartTime")]
        public string PreDocSaleStartTime { get; set; }

        /// <summary>
        /// Start of the pre-registration document sale window, which is separate from the
        /// pre-registration download window below.
        /// </summary>
        public string PreDocSaleStartTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(PreDocSaleStartTime); }
        }

        /// <summary>
        /// 预登记文件销售时间 结束
        /// </summary>
        [System.Xml.Serialization.XmlElement("preDocSaleEndTime")]
        [Newtonsoft.Json.JsonProperty("preDocSaleEndTime")]
        public string PreDocSaleEndTime { get; set; }

        /// <summary>
        /// End of the pre-registration document sale window.
        /// </summary>
        public string PreDocSaleEndTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(PreDocSaleEndTime); }
        }

        /// <summary>
        /// 预登记文件下载时间 开始
        /// </summary>
        [System.Xml.Serialization.XmlElement("preDocDownloadStartTime")]
        [Newtonsoft.Json.JsonProperty("preDocDownloadStartTime")]
        public string PreDocDownloadStartTime { get; set; }

        /// <summary>
        /// Start of the pre-registration document download window.
        /// </summary>
        public string PreDocDownloadStartTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(PreDocDownloadStartTime); }
        }

        /// <summary>
        /// 预登记文件下载时间 结束
        /// </summary>
        [System.Xml.Serialization.XmlElement("preDocDownloadEndTime")]
        [Newtonsoft.Json.JsonProperty("preDocDownloadEndTime")]
        public string PreDocDownloadEndTime { get; set; }

        /// <summary>
        /// End of the pre-registration document download window.
        /// </summary>
        public string PreDocDownloadEndTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(PreDocDownloadEndTime); }
        }

        /// <summary>
        /// 投标文件费销售时间 开始
        /// </summary>
        [System.Xml.Serialization.XmlElement("docSaleStartTime")]
        [Newtonsoft.Json.JsonProperty("docSaleStartTime")]
        public string DocSaleStartTime { get; set; }

        /// <summary>
        /// Start of the formal bid document fee sale window.
        /// </summary>
        public string DocSaleStartTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(DocSaleStartTime); }
        }

        /// <summary>
        /// 投标文件费销售时间 结束
        /// </summary>
        [System.Xml.Serialization.XmlElement("docSaleEndTime")]
        [Newtonsoft.Json.JsonProperty("docSaleEndTime")]
        public string DocSaleEndTime { get; set; }

        /// <summary>
        /// End of the formal bid document fee sale window.
        /// </summary>
        public string DocSaleEndTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(DocSaleEndTime); }
        }

        /// <summary>
        /// 投标文件下载时间 开始
        /// </summary>
        [System.Xml.Serialization.XmlElement("docDownloadStartTime")]
        [Newtonsoft.Json.JsonProperty("docDownloadStartTime")]
        public string DocDownloadStartTime { get; set; }

        /// <summary>
        /// Start of the formal document download window; note that BidStartTime holds a separate
        /// download start time from the bid-side fields.
        /// </summary>
        public string DocDownloadStartTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(DocDownloadStartTime); }
        }

        /// <summary>
        /// 投标文件下载时间 结束
        /// </summary>
        [System.Xml.Serialization.XmlElement("docDownloadEndTime")]
        [Newtonsoft.Json.JsonProperty("docDownloadEndTime")]
        public string DocDownloadEndTime { get; set; }

        /// <summary>
        /// End of the formal document download window; as elsewhere, the value is derived on read
        /// and never stored.
        /// </summary>
        public string DocDownloadEndTimeToMinutes
        {
            get { return Comm.Library.DateTimeConvert.ToMinutes(DocDownloadEndTime); }
        }

        /// <summary>
        /// 投标文件费支付状态核验说明
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidDocPayStatusMemo")]
        [Newtonsoft.Json.JsonProperty("bidDocPayStatusMemo")]
        public string BidDocPayStatusMemo { get; set; }

        /// <summary>
        /// 预登记文件费支付状态核验说明
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidDocPayStatusMemo")]
        [Newtonsoft.Json.JsonProperty("preBidDocPayStatusMemo")]
        public string PreBidDocPayStatusMemo { get; set; }
        /// <summary>
        /// 投标时交易服务费支付状态核验说明
        /// </summary>
        [System.Xml.Serialization.XmlElement("bidServicePayStatusMemo")]
        [Newtonsoft.Json.JsonProperty("bidServicePayStatusMemo")]
        public string BidServicePayStatusMemo { get; set; }

        /// <summary>
        /// 预登记时交易服务费支付状态核验说明
        /// </summary>
        [System.Xml.Serialization.XmlElement("preBidServicePayStatusMemo")]
        [Newtonsoft.Json.JsonProperty("preBidServicePayStatusMemo")]
        public string PreBidServicePayStatusMemo { get; set; }

        /// <summary>
        /// 限价值
        /// </summary>
        [System.Xml.Serialization.XmlElement("limitPrice")]
        [Newtonsoft.Json.JsonProperty("limitPrice")]
        public string LimitPrice { get; set; }

        /// <summary>
        /// 是否注册预备案证书
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool HasPreSignUp { get { return PreIsSignUp == HASPACK; } }

        /// <summary>
        /// 是否注册证书
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool HasSignUp { get { return IsSignUp == HASPACK; } }

        /// <summary>
        /// 当前预登记状态 00:未投标 01:已投标  02：已撤标
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public string PrebidStatusStr { get { return GetBidStatusStr(PrebidStatus); } }

        /// <summary>
        /// 当前投标状态 00:未投标 01:已投标  02：已撤标
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public string BidStatusStr { get { return GetBidStatusStr(BidStatus); } }

        /// <summary>
        /// 预登记是否可以投标(没有投标或已撤标)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool PreCanBid { get { return (PrebidStatus == HASNOPACK || PrebidStatus == "02"); } }

        /// <summary>
        /// 预登记是否投标撤回（已投标）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool PreCanWithdrawalBid { get { return (PrebidStatus == HASPACK); } }

        /// <summary>
        /// 预登记标书是否可以查看(仅针对已撤标)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool PreCanLookOver { get { return (PrebidStatus == "02"); } }

        /// <summary>
        /// 是否可以投标(没有投标或已撤标)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool CanBid { get { return (BidStatus == HASNOPACK || BidStatus == "02"); } }

        /// <summary>
        /// 是否投标撤回（已投标）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool CanWithdrawalBid { get { return (BidStatus == HASPACK); } }

        /// <summary>
        /// 标书是否可以查看(仅针对已撤标)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool CanLookOver { get { return (BidStatus == "02"); } }

        /// <summary>
        /// Maps a status code to Chinese display text for PrebidStatusStr and BidStatusStr; a null,
        /// empty or unknown code falls to the default and gives an empty string instead of an
        /// error.
        /// </summary>
        private string GetBidStatusStr(string status)
        {
            // HASNOPACK and HASPACK serve as case labels here, so they must be compile-time
            // constants distinct from each other and from "02". The same constants drive CanBid,
            // CanWithdrawalBid, HasSignUp and HasPreSignUp, so changing either value changes all
            // of those checks together.
            switch (status)
            {
                // Not yet bid: this is the same code that makes CanBid and PreCanBid true.
                case HASNOPACK: return "未投标";
                // Already bid: this is the only code for which CanWithdrawalBid and
                // PreCanWithdrawalBid are true.
                case HASPACK: return "已投标";
                // Withdrawn: this also makes CanBid and CanLookOver true, so a withdrawn bid can
                // be submitted again or viewed.
                case "02": return "已撤标";
                default: return "";
            }
        }
    }
}
