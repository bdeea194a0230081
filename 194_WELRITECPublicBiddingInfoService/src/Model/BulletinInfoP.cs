/*
 * Defines the bulletin record that both XmlSerializer and Newtonsoft.Json read and write, and maps
 * each property to an explicit element name and JSON key. Several keys differ between the two
 * formats. For example, signupStartTime in XML is signUpStartTime in JSON, bidOpeningStartTime is
 * openBidStartTime, isCollectBidBond is isHaveBidFee, and useStauts is useStatus, so changing one
 * attribute changes only one format. Times and yes/no flags are kept as raw strings and are never
 * parsed here. Attachments nest through AttachmentList, and sub-projects through a list of
 * PackInfo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;
using Newtonsoft.Json;
using WELRITEC.BaseModel;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 公告基本信息
    /// </summary>
    [Serializable]
    [XmlType("bulletinItemList")]
    public class BulletinInfoP
    {
        /// <summary>
        /// 招标编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// 采购方式编码
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// TenderNoNumber uses the same key, tenderNoNumber, in XML and in JSON. It is stored apart
        /// from TenderNo, and nothing in this class derives one from the other, so each value must
        /// be supplied on its own.
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        /// <summary>
        /// 公告ID
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }
        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }
        /// <summary>
        /// 公告发布环节类型
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }
        /// <summary>
        /// 公告标题
        /// </summary>
        [XmlElement("bulletinTitle")]
        [JsonProperty("bulletinTitle")]
        public string BulletinTitle { get; set; }
        /// <summary>
        /// 公告文件名称
        /// </summary>
        [XmlElement("bulletinFileName")]
        [JsonProperty("bulletinFileName")]
        public string BulletinFileName { get; set; }
        /// <summary>
        /// 公告文件附件
        /// </summary>
        [XmlElement("bulletinFile")]
        [JsonProperty("bulletinFile")]
        public AttachmentList bulletinFile { get; set; }
        /// <summary>
        /// 公告内容
        /// </summary>
        [XmlElement("bulletinContent")]
        [JsonProperty("bulletinContent")]
        public CData BulletinContent { get; set; }
        /// <summary>
        /// 公告开始时间
        /// </summary>
        [XmlElement("publicityStartTime")]
        [JsonProperty("publicityStartTime")]
        public string PublicityStartTime { get; set; }
        /// <summary>
        /// 公告结束时间
        /// </summary>
        [XmlElement("publicityEndTime")]
        [JsonProperty("publicityEndTime")]
        public string PublicityEndTime { get; set; }
        /// <summary>
        /// 公告附件列表
        /// </summary>
        [XmlElement("attachmentFileList")]
        [JsonProperty("attachmentFileList")]
        public AttachmentList AttachmentFileList { get; set; }
        /// <summary>
        /// 报名开始时间
        /// </summary>
        [XmlElement("signupStartTime")]
        [JsonProperty("signUpStartTime")]
        public string SignupStartTime { get; set; }
        /// <summary>
        /// 报名结束时间
        /// </summary>
        [XmlElement("signupEndTime")]
        [JsonProperty("signUpEndTime")]
        public string SignupEndTime { get; set; }
        /// <summary>
        /// 投标开始时间
        /// </summary>
        [XmlElement("bidStartTime")]
        [JsonProperty("bidStartTime")]
        public string BidStartTime { get; set; }
        /// <summary>
        /// 投标结束时间
        /// </summary>
        [XmlElement("bidEndTime")]
        [JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }
        /// <summary>
        /// 下载开始时间
        /// </summary>
        [XmlElement("downloadStartTime")]
        [JsonProperty("downloadStartTime")]
        public string DownloadStartTime { get; set; }
        /// <summary>
        /// 下载结束时间
        /// </summary>
        [XmlElement("downloadEndTime")]
        [JsonProperty("downloadEndTime")]
        public string DownloadEndTime { get; set; }
        /// <summary>
        /// 开标开始时间
        /// </summary>
        [XmlElement("bidOpeningStartTime")]
        [JsonProperty("openBidStartTime")]
        public string BidOpeningStartTime { get; set; }
        /// <summary>
        /// 开标方式
        /// </summary>
        [XmlElement("bidOpeningType")]
        [JsonProperty("bidOpeningType")]
        public string BidOpeningType { get; set; }
        /// <summary>
        /// 是否项目下统一购买
        /// </summary>
        [XmlElement("isSaleDocByProject")]
        [JsonProperty("isSellBidFileByTender")]
        public string IsSaleDocByProject { get; set; }
        /// <summary>
        /// 是否网上购买
        /// </summary>
        [XmlElement("isSaleOnline")]
        [JsonProperty("isSellBidFileOnline")]
        public string IsSaleOnline { get; set; }
        /// <summary>
        /// 购买开始时间
        /// </summary>
        [XmlElement("saleStartTime")]
        [JsonProperty("docSaleStartTime")]
        public string SaleStartTime { get; set; }
        /// <summary>
        /// 购买结束时间
        /// </summary>
        [XmlElement("saleEndTime")]
        [JsonProperty("docSaleEndTime")]
        public string SaleEndTime { get; set; }
        /// <summary>
        /// 是否网上开标
        /// </summary>
        [XmlElement("isOpenBidOnline")]
        [JsonProperty("isOpenBidOnline")]
        public string IsOpenBidOnline { get; set; }
        /// <summary>
        /// 是否项目下预览文件
        /// </summary>
        [XmlElement("isSalePredocByProject")]
        [JsonProperty("isSalePredocByProject")]
        public string IsSalePredocByProject { get; set; }
        /// <summary>
        /// 是否投标保证金
        /// </summary>
        [XmlElement("isCollectBidBond")]
        [JsonProperty("isHaveBidFee")]
        public string IsCollectBidBond { get; set; }
        /// <summary>
        /// 是否缴纳招标服务费
        /// </summary>
        [XmlElement("isCollectTenderFee")]
        [JsonProperty("isCollectTenderFee")]
        public string IsCollectTenderFee { get; set; }
        /// <summary>
        /// 报名要求
        /// </summary>
        [XmlElement("applyExplain")]
        [JsonProperty("applyExplain")]
        public string ApplyExplain { get; set; }
        /// <summary>
        /// 报名状态
        /// </summary>
        [XmlElement("applyStatus")]
        [JsonProperty("applyStatus")]
        public string ApplyStatus { get; set; }
        /// <summary>
        /// 是否允许通过CA报名
        /// </summary>
        [XmlElement("isSignupByCa")]
        [JsonProperty("isApplyByCA")]
        public string IsSignupByCa { get; set; }
        //最小份数
        [XmlElement("signUpMinPackCount")]
        [JsonProperty("signUpMinPackCount")]
        public string SignUpMinPackCount { get; set; }
        //最大份数
        [XmlElement("signUpMaxPackCount")]
        [JsonProperty("signUpMaxPackCount")]
        public string SignUpMaxPackCount { get; set; }
        /// <summary>
        /// 是否联合体投标
        /// </summary>
        [XmlElement("isAllowConsortiumBidding")]
        [JsonProperty("isAllowConsortiumBidding")]
        public string IsAllowConsortiumBidding { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        [XmlElement("useStauts")]
        [JsonProperty("useStatus")]
        public string UseStauts { get; set; }
        /// <summary>
        /// 设置目录子项目
        /// </summary>
        List<PackInfo> subProjectList = new List<PackInfo>();

        /// <summary>
        /// XmlArray writes the list inside a single subProjectList element, with one child element
        /// per item named after PackInfo's declared XML type, pack. The attachment lists are laid
        /// out differently. bulletinFile and attachmentFileList each wrap an AttachmentList whose
        /// inner list is marked XmlElement, so its items appear as repeated attachment elements
        /// directly inside that wrapper. PackInfo has no JsonProperty attributes, so its JSON keys
        /// come from the serializer's default naming, which with default settings is the property
        /// name, such as PackCode.
        /// </summary>
        [XmlArray("subProjectList")]
        [JsonProperty("subProjectList")]
        public List<PackInfo> SubProjectList
        {
            // Returns the backing field, which starts as an empty list. A record built in code
            // without sub-projects therefore yields an empty list rather than null, and callers
            // can add items to it directly without creating it first.
            get { return subProjectList; }
            // Stores the given list reference as it is, without copying its items, so later
            // changes made through the caller's reference show up here too. Assigning null makes
            // the getter return null.
            set { subProjectList = value; }
        }
    }

    /// <summary>
    /// 子项目信息
    /// </summary>
    [Serializable]
    [XmlType("pack")]
    public class PackInfo
    {
        /// <summary>包编码</summary>
        [XmlElement("packCode")]
        public string PackCode { set; get; }
        /// <summary>包序号</summary>
        [XmlElement("packId")]
        public string PackId { get; set; }
        /// <summary>stageId</summary>
        [XmlElement("stageId")]
        public string StageId { get; set; }

        /// <summary>包名称</summary>
        [XmlElement("packName")]
        public string PackName { get; set; }
        /// <summary>包编号</summary>
        [XmlElement("packNumber")]
        public string PackNumber { set; get; }
        /// <summary>采购内容</summary>
        [XmlElement("purContent")]
        public string PurContent { get; set; }

    }
    /// <summary>
    /// 公告附件列表
    /// </summary>
    [Serializable]
    [XmlType("attachment")]
    public class AttachmentList
    {
        /// <summary>
        /// 公告附件
        /// </summary>
        [XmlElement("attachment")]
        [JsonProperty("attachment")]
        public List<AttachmentFile> attachment = new List<AttachmentFile>();
    }

}
