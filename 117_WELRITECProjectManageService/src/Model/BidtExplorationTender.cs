/*
 * Defines the JSON shapes used for exploration notices: the notice detail, paged list rows, the
 * save request, on-site exploration info, per-supplier attendance rows, attachment metadata and
 * packages that have no notice yet. Newtonsoft attributes map most properties to camelCase keys.
 * Members without an attribute, such as Order and IsSelected, are matched by their own property
 * names. Several classes add read-only or wrapper properties that turn raw status codes or
 * timestamp strings into labels on each read, while the stored codes stay as received. Both the
 * detail view and the save request carry their package list as UnmarkedExplorationPackageListVo
 * items, so one package row type is used in both directions.
 */
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// Detail of one exploration notice as returned by the service. Every time field is a plain
    /// string, so nothing is parsed when it is read. ExplorationNum is an int here, but
    /// SaveExplorationDto carries it as a string, so copying the value between the two needs a
    /// conversion. The expand list is deserialized into UnmarkedExplorationPackageListVo items, not
    /// BidtExplorationTenderExplorationExpandVo.
    /// </summary>
    public class BidtExplorationTenderExplorationNoticeVo
    {
        /// <summary>
        /// id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 审批状态 已保存:  待审批：00  审批通过： 01  驳回：02
        /// </summary>
        [Newtonsoft.Json.JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }
        /// <summary>
        /// 踏勘公告详情扩展数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bidtExplorationTenderExplorationExpandVo")]
        public List<UnmarkedExplorationPackageListVo> TenderExplorationExpandList { get; set; }
        /// <summary>
        /// 踏勘内容，格式为富文本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationContent")]
        public string ExplorationContent { get; set; }
        /// <summary>
        /// 踏勘时间截止
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationEndTime")]
        public string ExplorationEndTime { get; set; }
        /// <summary>
        /// 踏勘编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationNum")]
        public int ExplorationNum { get; set; }
        /// <summary>
        /// 现场踏勘截止时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationSceneEndTime")]
        public string ExplorationSceneEndTime { get; set; }
        /// <summary>
        /// 踏勘时间开始
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationStartTime")]
        public string ExplorationStartTime { get; set; }
        /// <summary>
        /// 集合地点
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gatherAddr")]
        public string GatherAddr { get; set; }
        /// <summary>
        /// 集合时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gatherTime")]
        public string GatherTime { get; set; }
        /// <summary>
        /// 会议地点
        /// </summary>
        [Newtonsoft.Json.JsonProperty("meetAddr")]
        public string MeetAddr { get; set; }
        /// <summary>
        /// 会议时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("meetTime")]
        public string MeetTime { get; set; }
        /// <summary>
        /// 内容，非必填，格式为富文本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("noticeContent")]
        public string NoticeContent { get; set; }
        /// <summary>
        /// 公告名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("noticeName")]
        public string NoticeName { get; set; }
    }
    /// <summary>
    /// 踏勘公告详情扩展数据
    /// </summary>
    public class BidtExplorationTenderExplorationExpandVo
    {
        /// <summary>
        /// 包件id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 包件名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 包件编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 阶段id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
    }
    /// <summary>
    /// Attachment metadata as sent in JSON. Every field is a string, FileSize included, so any
    /// numeric use of the size needs parsing by the caller.
    /// </summary>
    public class AttachmentFileVo
    {
        /// <summary>
        /// DownloadUrl is kept exactly as received; this class neither builds nor checks it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
        [Newtonsoft.Json.JsonProperty("ext")]
        public string Ext { get; set; }
        [Newtonsoft.Json.JsonProperty("fileSize")]
        public string FileSize { get; set; }
        [Newtonsoft.Json.JsonProperty("fileType")]
        public string FileType { get; set; }
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Status stays a raw string; unlike the list models below, this class has no label
        /// property for it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status { get; set; }
    }
    /// <summary>
    /// 踏勘公告分页model
    /// </summary>
    public class ListTenderExplorationPagesVo
    {
        /// <summary>
        /// Order
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 踏勘编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationNum")]
        public int ExplorationNum { get; set; }
        /// <summary>
        /// 现场踏勘截止时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationSceneEndTime")]
        public string ExplorationSceneEndTime { get; set; }
        /// <summary>
        /// Display form of ExplorationSceneEndTime without seconds. It has no setter, so Newtonsoft
        /// writes it out when serializing but never reads it back.
        /// </summary>
        public string ExplorationSceneEndTimeShort
        {
            // A null or empty value returns null instead of throwing. Otherwise DateTime.Parse
            // reads the text with the current culture, so a "yyyy-MM-dd HH:mm:ss" value comes back
            // as "yyyy-MM-dd HH:mm". Text it cannot parse throws FormatException on every read.
            // The result is computed again on each access and not cached.
            get { return string.IsNullOrEmpty(ExplorationSceneEndTime) ? null : DateTime.Parse(ExplorationSceneEndTime).ToString("yyyy-MM-dd HH:mm"); }
        }
        /// <summary>
        /// 集合时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gatherTime")]
        public string GatherTime { get; set; }
        /// <summary>
        /// Display form of GatherTime, built the same way as ExplorationSceneEndTimeShort: null for
        /// a missing value, minute precision otherwise.
        /// </summary>
        public string GatherTimeShort
        {
            // Same null-or-empty guard and parse-then-format step as for the scene end time, so an
            // unparseable GatherTime throws on each read.
            get { return string.IsNullOrEmpty(GatherTime) ? null : DateTime.Parse(GatherTime).ToString("yyyy-MM-dd HH:mm"); }
        }
        /// <summary>
        /// 会议时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("meetTime")]
        public string MeetTime { get; set; }
        /// <summary>
        /// Display form of MeetTime without seconds. Being getter-only, it is written on
        /// serialization but never read back.
        /// </summary>
        public string MeetTimeShort
        {
            // A null or empty MeetTime gives null. Any other value must be parseable by
            // DateTime.Parse under the current culture, or reading this property throws.
            get { return string.IsNullOrEmpty(MeetTime) ? null : DateTime.Parse(MeetTime).ToString("yyyy-MM-dd HH:mm"); }
        }
        /// <summary>
        /// 公告名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("noticeName")]
        public string NoticeName { get; set; }
        /// <summary>
        /// 包件名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNames")]
        public string PackNames { get; set; }
        /// <summary>
        /// 踏勘发布状态 临时：00 正式：01 作废：02
        /// </summary>
        [Newtonsoft.Json.JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// Label for UseStatus, worked out on each read from the codes listed in the UseStatus doc
        /// comment. UseStatus itself is never changed.
        /// </summary>
        public string UseStatusDesc {
            get
            {
                // A null UseStatus matches no case and falls through to default, so null, empty
                // and unknown codes all give an empty string, never null.
                switch (UseStatus)
                {
                    // "00" gives the temporary label.
                    case "00":
                        return "临时";
                    // "01" gives the formal (published) label.
                    case "01":
                        return "正式";
                    // "02" gives the voided label.
                    case "02":
                        return "作废";
                    // The empty-string result lets a caller show an unknown code as a blank cell
                    // without a null check.
                    default:
                        return "";
                }
            }
        }
    }
    /// <summary>
    /// 保存踏勘公告信息 参数
    /// </summary>
    public class SaveExplorationDto
    {
        /// <summary>
        /// 踏勘编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationNum")]
        public string ExplorationNum { get; set; }
        /// <summary>
        /// 现场踏勘截止时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationSceneEndTime")]
        public string ExplorationSceneEndTime { get; set; }
        /// <summary>
        /// 集合地点
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gatherAddr")]
        public string GatherAddr { get; set; }
        /// <summary>
        /// 集合时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gatherTime")]
        public string GatherTime { get; set; }
        /// <summary>
        /// 踏勘公告id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 是否修改状态 1修改  0 非修改
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isOperation")]
        public string IsOperation { get; set; }
        /// <summary>
        /// 会议地点
        /// </summary>
        [Newtonsoft.Json.JsonProperty("meetAddr")]
        public string MeetAddr { get; set; }
        /// <summary>
        /// 会议时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("meetTime")]
        public string MeetTime { get; set; }
        /// <summary>
        /// 内容，非必填，格式为富文本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("noticeContent")]
        public string NoticeContent { get; set; }
        /// <summary>
        /// 公告名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("noticeName")]
        public string NoticeName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orderBy")]
        public string OrderBy { get; set; }
        /// <summary>
        /// 包件名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 包件编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// pageNo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pageNo")]
        public string PageNo { get; set; }
        /// <summary>
        /// pageSize
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pageSize")]
        public string PageSize { get; set; }
        /// <summary>
        /// 阶段ids
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageIds")]
        public string StageIds { get; set; }
        /// <summary>
        /// tenderId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }  

        /// <summary>
        /// 踏勘公告详情扩展数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty("saveExplorationExpandDto")]
        public List<UnmarkedExplorationPackageListVo> SaveExplorationExpandDtoList { get; set; }

        /// <summary>
        /// 踏勘内容，格式为富文本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationContent")]
        public string ExplorationContent { get; set; }
        /// <summary>
        /// 踏勘时间开始
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationStartTime")]
        public string ExplorationStartTime { get; set; }
        /// <summary>
        /// 踏勘时间截止
        /// </summary>
        [Newtonsoft.Json.JsonProperty("explorationEndTime")]
        public string ExplorationEndTime { get; set; }
    }
    /// <summary>
    /// 踏勘公告详情扩展数据
    /// </summary>
    public class SaveExplorationExpandDto
    {
          /// <summary>
          /// 踏勘包件id
          /// </summary>
        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 踏勘包件名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 踏勘包件编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 踏勘阶段id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 标段id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }
    }
    /// <summary>
    /// 现场踏勘信息
    /// </summary>
    public class SaveExplorationInfoDto
    {
        /// <summary>
        /// 标段id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
	   /// <summary>
		/// 现场踏勘信息
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("explorationContent")]
        public string ExplorationContent { get; set; }
	   /// <summary>
		/// 现场踏勘开始时间 
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("explorationStartTime")]
        public string ExplorationStartTime { get; set; }
	   /// <summary>
		/// 现场踏勘结束时间
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("explorationEndTime")]
        public string ExplorationEndTime { get; set; }

        /// <summary>
        /// 现场踏勘供应商id集合
        /// </summary>
        [Newtonsoft.Json.JsonProperty("signSupplierIdList")]
        public List<string> SignSupplierIdList { get; set; }
    }
    /// <summary>
    /// 现场踏勘供应商信息
    /// </summary>
    public class SupplierExplorationInfo
    {
	   /// <summary>
		/// 标段id
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }
	   /// <summary>
		/// 包件id
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }
	   /// <summary>
		/// 阶段id
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
	   /// <summary>
		/// 供应商id 
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("supplierId")]
        public string SupplierId { get; set; }
	   /// <summary>
		/// 供应商名称
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("supplierName")]
        public string SupplierName { get; set; }
	   /// <summary>
		/// 联系人
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("linker")]
        public string Linker { get; set; }
	   /// <summary>
		/// 联系电话
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("linkerTel")]
        public string LinkerTel { get; set; }
	   /// <summary>
		/// 参加 是： 01  否： 00  
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("isAttend")]
        private string IsAttend { get; set; }
        /// <summary>
        /// JsonIgnore keeps the label out of JSON. The raw code travels through the private
        /// IsAttend, which Newtonsoft still reads and writes because it carries JsonProperty.
        /// IsAttendDesc is the only public way to reach that code.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string IsAttendDesc
        {
            get 
            {
                // Only the exact code "01" reads as 是. "00", null, an empty string and any other
                // value all read as 否.
                if (IsAttend == "01")
                    return "是";
                else
                    return "否"; 
            }
            // The setter stores whatever it is given as the raw code, not as a label. Setting "01"
            // makes the getter return 是. Setting the label 是 itself stores 是, and the getter then
            // returns 否. Callers must therefore assign codes, and that value is what gets
            // serialized as isAttend.
            set {IsAttend=value; }
        }
	   /// <summary>
		/// 签到状态： 是： 01 否： 00
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("isSign")]
        public string IsSign { get; set; }

        /// <summary>
        /// IsSign is public as well, so only the raw code is serialized, not this label.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string IsSignDesc
        {
            // Follows the same rule as IsAttendDesc, but the backing IsSign is public.
            get
            {
                // Only "01" maps to 是. Every other value, null included, maps to 否.
                if (IsSign == "01")
                    return "是";
                else
                    return "否"; 
            }
            // Writes straight into IsSign, so callers must assign the code ("01" or "00"), not the
            // label. Assigning a label would be serialized as isSign unchanged.
            set {IsSign=value; }
        }
    }
    /// <summary>
    /// 未有踏勘公告详情的包件
    /// </summary>
    public class UnmarkedExplorationPackageListVo
    {
        /// <summary>
        /// 中标结果id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bulletinId")]
        public string BulletinId { get; set; }
        /// <summary>
        /// 编制状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("makeStatus")]
        public string MakeStatus { get; set; }
        /// <summary>
        /// 包件ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 包件名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 包件编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 包件阶段编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 选择状态
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
