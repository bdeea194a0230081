/*
 * Holds one tender invitation as seen by a bidder: identifying fields, the schedule, packages,
 * attachments, clarifications, change bulletins and the source platform, mapped to XML and JSON.
 * Nested lists reuse PackInfo, AttachmentFile, Clarification and ChangeInfo, so each entry formats
 * its own values. All times and codes are kept as strings, and PlatformStr is the only member here
 * that derives a value, turning the platform code into a display name. A second small type,
 * JointUserListModel, holds one member of a joint bid for selection in a list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;
using WELRITEC.AttachmentModels;


namespace WELRITEC.InventService.Model
{
    public class InventsInfo
    {
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        [XmlElement("invitationPublishTime")]
        [JsonProperty("invitationPublishTime")]
        public string InvitationPublishTime { get; set; }

        [XmlElement("projectBuyersName")]
        [JsonProperty("projectBuyersName")]
        public string ProjectBuyersName { get; set; }

        [XmlElement("tenderDocumentReceiveStartTime")]
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// Unlike ChangeInfo, these schedule times have no minute-precision companions here and are
        /// passed through as received.
        /// </summary>
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        [XmlElement("priceBidEndTime")]
        [JsonProperty("priceBidEndTime")]
        public string PriceBidEndTime { get; set; }

        [XmlElement("priceBidOpeningTime")]
        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }

        [XmlElement("fileUrl")]
        [JsonProperty("fileUrl")]
        public string FileUrl { get; set; }

        /// <summary>
        /// IsPack is a string rather than a bool, so any text the source sends is kept as it is;
        /// PackList below holds the packages themselves.
        /// </summary>
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        /// <summary>
        /// PackInfo comes from the ProjectService model namespace. From AttachmentList onward,
        /// properties that carry only JsonProperty get no XmlElement name, so XmlSerializer writes
        /// them under their C# names instead of the camel-case names used in JSON.
        /// </summary>
        [XmlElement("packList")]
        [JsonProperty("packList")]
        public List<PackInfo> PackList { get; set; }

        /// <summary>
        /// 附件
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }
        /// <summary>
        /// 投标确认函附件
        /// </summary>
        [JsonProperty("inventConfirmFileUrl")]
        public string InventConfirmFileUrl { get; set; }
        /// <summary>
        /// 投标确认截止时间
        /// </summary>
        [JsonProperty("confirmEndTime")]
        public string ConfirmEndTime { get; set; }
        /// <summary>
        /// 投标项目变更附件 填报 查看
        /// </summary>
        [JsonProperty("inventionFileUrl")]
        public string InventionFileUrl { get; set; }
        /// <summary>
        /// 投标类型 1回执 2 填报  3查看
        /// </summary>
        [JsonProperty("operateType")]
        public string OperateType { get; set; }
        /// <summary>
        /// 一阶段澄清信息
        /// </summary>
        [JsonProperty("clarificationVoList")]
        public List<Clarification> ClarificationVoList { get; set; }
        /// <summary>
        /// 当前状态，1阶段1，2阶段2
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 发售方式 0：电子购买
        /// </summary>
        [XmlElement("qualificationMethod")]
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        /// <summary>
        /// 包号
        /// </summary>
        [XmlElement("packNos")]
        [JsonProperty("packNos")]
        public string PackNos { get; set; }
        /// <summary>
        /// 项目变更文件
        /// </summary>
        [XmlElement("confirmationInvitationfileUrl")]
        [JsonProperty("confirmationInvitationfileUrl")]
        public string ConfirmationInvitationfileUrl { get; set; }
        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }

        /// <summary>
        /// 是否有项目变更附件 0：无  1：有
        /// </summary>
        [XmlElement("hasChange")]
        [JsonProperty("hasChange")]
        public string HasChange { get; set; }

        /// <summary>
        /// 变更列表
        /// </summary>
        [XmlElement("changeInfoList")]
        [JsonProperty("changeInfoList")]
        public List<ChangeInfo> ChangeInfoList
        {
            // A plain auto-property that stays null when the incoming data has no changeInfoList,
            // so callers should check it before iterating.
            get; set;
        }
        /// <summary>
        /// 来源平台
        /// </summary>
        [XmlElement("platform")]
        [JsonProperty("platform")]
        public string Platform { get; set; }
        /// <summary>
        /// 企业号平台
        /// </summary>
        public string PlatformStr
        {
            // Recomputed from Platform on every read, with no setter and no serialization
            // attribute, so incoming data cannot set it directly.
            get
            {
                // Comparison is exact and case-sensitive: "zxqy" and "bjs" each map to one fixed
                // Chinese display name. Null, empty, any other code, or a different letter case
                // such as "BJS" falls through to the empty string.
                if(Platform== "zxqy")
                {
                    return "全国大中小企业融通电商招采平台";
                }else if(Platform== "bjs")
                {
                    return "北京产权交易所电子采购平台";
                }
                else
                {
                    // Returning an empty string rather than null lets callers show or concatenate
                    // the value without a null check.
                    return "";
                }
            }
        }
        
        /// <summary>
        /// 联合体 0单位投标 1 联合体
        /// </summary>
        [XmlElement("jointBidding")]
        [JsonProperty("jointBidding")]
        public string JointBidding { get; set; }
    }

    /// <summary>
    /// 联合参与人
    /// </summary>
    public class JointUserListModel {
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsCheck { get; set; }
        /// <summary>
        /// Always returns the fixed label 删除 (delete), whatever the state of the object, and has no
        /// setter.
        /// </summary>
        public string IsDelete { get {
                return "删除";
            } }
        /// <summary>
        /// The member fields carry JsonProperty names only; IsCheck and IsDelete have none, so
        /// Json.NET uses their C# names.
        /// </summary>
        [JsonProperty("departId")]
        public string DepartId { get; set; }
        [JsonProperty("realName")]
        public string RealName { get; set; }
        [JsonProperty("departName")]
        public string DepartName { get; set; }
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }
        /// <summary>
        /// OrgCode is kept as received, with no format check.
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        
    }
}
