/*
 * Models a tender bulletin as read from JSON or XML. Bulletin carries the listing-level fields:
 * tender and bulletin ids, names, types, area and publication time. BulletinInfo adds the detail
 * view: schedule times, fee and online options, content, attachments and packs, and PackBaseInfo
 * gives each pack's code and name. Flags and codes arrive as strings, and read-only helpers turn
 * them into display values or booleans. ShortRealTime reformats the publication time, the
 * ToMinutes properties pass each schedule time through DateTimeConvert.ToMinutes, and HasPack,
 * IsMustApplyByCA and IsAllowSignup test exact string codes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Comm.Library;
using System.Xml.Serialization;
using WELRITEC.BaseModel;

namespace WELRITEC.PublicBiddingInfoService.Model {
    public class Bulletin {
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo {
            get;
            set;
        }
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName {
            get;
            set;
        }
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId {
            get;
            set;
        }
        [XmlElement("bulletinName")]
        [JsonProperty("bulletinName")]
        public string BulletinName {
            get;
            set;
        }
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType {
            get;
            set;
        }
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType {
            get;
            set;
        }
        /// <summary>
        /// 采购品目名称
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames {
            get;
            set;
        }
        [XmlElement("projectAreaName")]
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName {
            get;
            set;
        }
        /// <summary>
        /// Raw publication time string; ShortRealTime below is its display form.
        /// </summary>
        [XmlElement("realTime")]
        [JsonProperty("realTime")]
        public string RealTime {
            get;
            set;
        }
        /// <summary>
        /// XmlIgnore keeps this out of XML, but Newtonsoft.Json still writes it under the name
        /// ShortRealTime.
        /// </summary>
        [XmlIgnore]
        public string ShortRealTime {
            get {
                // TryParse uses the current culture. When RealTime is null or unparseable, dt
                // stays DateTime.MinValue instead of throwing, and that value is formatted and
                // returned.
                DateTime dt = new DateTime();
                DateTime.TryParse(RealTime, out dt);
                return dt.ToString("yyyy-MM-dd HH:mm");
            }
        }
        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType {
            get;
            set;
        }
    }

    public class BulletinInfo : Bulletin {
        /// <summary>
        /// Starts AttachmentFileList empty so a new instance has a non-null list. PackInfoList gets
        /// no such start and stays null until assigned.
        /// </summary>
        public BulletinInfo() {
            AttachmentFileList = new List<AttachmentFile>();
        }
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod {
            get;
            set;
        }
        [XmlElement("buyersName")]
        [JsonProperty("buyersName")]
        public string BuyersName {
            get;
            set;
        }
        [XmlElement("agenciesName")]
        [JsonProperty("agenciesName")]
        public string AgenciesName {
            get;
            set;
        }
        /// <summary>
        /// Raw pack flag; read it through HasPack, which accepts only one exact value.
        /// </summary>
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack {
            get;
            set;
        }
        [XmlIgnore]
        [JsonIgnore]
        public bool HasPack {
            // True only for the exact string "1"; "01", null and every other value give false.
            get {
                if (IsPack == "1") return true; else return false;
            }
        }
        /// <summary>
        /// 报名开始时间
        /// </summary>
        [XmlElement("signUpStartTime")]
        [JsonProperty("signUpStartTime")]
        public string SignUpStartTime {
            get;
            set;
        }
        /// <summary>
        /// 报名开始时间 "".ToMinutes()
        /// </summary>
        public string SignUpStartTimeToMinutes {
            // Passes the raw SignUpStartTime string to DateTimeConvert.ToMinutes, and the other
            // ToMinutes properties below do the same for their own fields. Having no setter,
            // XmlSerializer skips them, while Newtonsoft.Json still writes them.
            get {
                return DateTimeConvert.ToMinutes(SignUpStartTime);
            }
        }
        /// <summary>
        /// 报名结束时间
        /// </summary>
        [XmlElement("signUpEndTime")]
        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime {
            get;
            set;
        }
        /// <summary>
        /// 报名结束时间 "".ToMinutes()
        /// </summary>
        public string SignUpEndTimeToMinutes {
            get {
                return DateTimeConvert.ToMinutes(SignUpEndTime);
            }
        }
        /// <summary>
        /// 投标文件递交开始时间
        /// </summary>
        [XmlElement("bidStartTime")]
        [JsonProperty("bidStartTime")]
        public string BidStartTime {
            get;
            set;
        }
        /// <summary>
        /// 投标文件递交开始时间 "".ToMinutes()
        /// </summary>
        public string BidStartTimeToMinutes {
            get {
                return DateTimeConvert.ToMinutes(BidStartTime);
            }
        }
        /// <summary>
        /// 投标文件递交截止时间
        /// </summary>
        [XmlElement("bidEndTime")]
        [JsonProperty("bidEndTime")]
        public string BidEndTime {
            get;
            set;
        }
        /// <summary>
        /// 投标文件递交截止时间 "".ToMinutes()
        /// </summary>
        public string BidEndTimeToMinutes {
            get {
                return DateTimeConvert.ToMinutes(BidEndTime);
            }
        }
        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime {
            get;
            set;
        }
        /// <summary>
        /// 开标时间ToMinutes
        /// </summary>
        public string OpenBidStartTimeToMinutes {
            get {
                return DateTimeConvert.ToMinutes(OpenBidStartTime);
            }
        }
        /// <summary>
        /// 公告内容
        /// </summary>
        [XmlElement("content")]
        [JsonProperty("content")]
        public string Content {
            get;
            set;
        }
        
        [XmlElement("isCollection")]
        [JsonProperty("isCollection")]
        public string IsCollection {
            get;
            set;
        }
        /// <summary>
        /// 申报状态，如果没有则为未申报
        /// </summary>
        [XmlElement("applyStatus")]
        [JsonProperty("applyStatus")]
        public string ApplyStatus {
            get;
            set;
        }
        /// <summary>
        /// 阶段状态
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType {
            get;
            set;
        }
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber {
            get;
            set;
        }
        /// <summary>
        /// 是否收取投标费
        /// </summary>
        [XmlElement("isHaveBidFee")]
        [JsonProperty("isHaveBidFee")]
        public string IsHaveBidFee {
            // Like the other Is... flags below, this is kept as the raw string. No helper in this
            // class tests it, so callers compare the codes themselves.
            get;
            set;
        }
        /// <summary>
        /// 是否代理机构收取投标文件费
        /// </summary>
        [XmlElement("isSellBidFileByTender")]
        [JsonProperty("isSellBidFileByTender")]
        public string IsSellBidFileByTender {
            get;
            set;
        }
        /// <summary>
        /// 是否在线缴纳投标文件费
        /// </summary>
        [XmlElement("isSellBidFileOnline")]
        [JsonProperty("isSellBidFileOnline")]
        public string IsSellBidFileOnline {
            get;
            set;
        }
        /// <summary>
        /// 是否网上开标
        /// </summary>
        [XmlElement("isOpenBidOnline")]
        [JsonProperty("isOpenBidOnline")]
        public string IsOpenBidOnline {
            get;
            set;
        }
        /// <summary>
        /// 是否使用CA数字证书报名
        /// </summary>
        [XmlElement("isApplyByCA")]
        [JsonProperty("isApplyByCA")]
        public string IsApplyByCA {
            get;
            set;
        }

        public bool IsMustApplyByCA {
            get {
                // Accepts both "01" and "1" as true, unlike HasPack, which takes only "1", and
                // IsAllowSignup, which takes only "01"; null gives false.
                return IsApplyByCA == "01" || IsApplyByCA == "1";
            }
        }
        /// <summary>
        /// 附件列表
        /// </summary>
        [XmlElement("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList {
            // With XmlElement on a list, XmlSerializer writes each file as its own
            // attachmentFileList element with no wrapper. PackInfoList below is written the same
            // way, as packInfoList elements.
            get;
            set;
        }
        /// <summary>
        /// 包件列表
        /// </summary>
        [XmlElement("packInfoList")]
        [JsonProperty("packInfoList")]
        public List<PackBaseInfo> PackInfoList {
            // The constructor does not set this, so it is null when the source has no
            // packInfoList.
            get;
            set;
        }

        [XmlElement("downUrl")]
        [JsonProperty("downUrl")]
        public string DownUrl {
            get;
            set;
        }
        [XmlElement("applyExplain")]
        [JsonProperty("applyExplain")]
        public string ApplyExplain {
            get;
            set;
        }
        [XmlElement("invitationStateType")]
        [JsonProperty("invitationStateType")]
        public string InvitationStateType {
            get;
            set;
        }
        public bool IsAllowSignup() {
             // Equals is called on the literal, so a null IsSignup returns false instead of
             // throwing; only the exact string "01" allows sign-up.
             return "01".Equals(IsSignup);
        }
        /// <summary>
        /// 是否允许报名（01-允许）
        /// </summary>
        [XmlElement("isSignup")]
        [JsonProperty("isSignup")]
        public string IsSignup;
    }
    /// <summary>
    /// 包件信息
    /// </summary>
    [XmlType("packInfo")]
    public class PackBaseInfo {
        [XmlElement("packCode")]
        [JsonProperty("packCode")]
        public string PackCode {
            get;
            set;
        }
        [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName {
            get;
            set;
        }
    }
}
