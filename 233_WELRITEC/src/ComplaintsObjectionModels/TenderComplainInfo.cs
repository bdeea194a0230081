/*
 * Holds one complaint or objection record from a procurement list as it moves to and from JSON
 * through Newtonsoft.Json. Each JsonProperty attribute fixes the JSON key that its property reads
 * and writes. Every value except the attachment list is a plain string in a private backing field,
 * with getters and setters that pass values through untouched, so nothing here parses, trims or
 * validates. A key missing from incoming JSON leaves its string null. AttachmentFileList has no
 * initializer either, so it stays null rather than empty until JSON or a caller sets it.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ComplaintsObjectionModels
{
    /// <summary>
    /// 物资采购投诉列表实体类
    /// </summary>
    public class TenderComplainInfo
    {
        /// <summary>
        /// Held as text rather than a number, so sorting by it as a string puts "10" before "2".
        /// </summary>
        private string index;
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("index")]
        public string Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Id has no summary of its own. It is bound to the JSON key "id" and, like the other
        /// fields, carries whatever text arrives without checks.
        /// </summary>
        private string id;
        [JsonProperty("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string tenderNo;
        /// <summary>
        /// 采购编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo
        {
            get { return tenderNo; }
            set { tenderNo = value; }
        }

        private string tenderName;
        /// <summary>
        /// 采购标题
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName
        {
            get { return tenderName; }
            set { tenderName = value; }
        }

        private string packId;
        /// <summary>
        /// 采购包号
        /// </summary>
        [JsonProperty("packId")]
        public string PackId
        {
            get { return packId; }
            set { packId = value; }
        }

        /// <summary>
        /// The C# name and the JSON key differ here: PackCodes reads and writes the key "packNo".
        /// Code that builds or matches this JSON by hand must use "packNo", not "packCodes".
        /// </summary>
        private string packCodes;
        /// <summary>
        /// 采购包名称
        /// </summary>
        [JsonProperty("packNo")]
        public string PackCodes
        {
            get { return packCodes; }
            set { packCodes = value; }
        }

        private string title;
        /// <summary>
        /// 投诉标题
        /// </summary>
        [JsonProperty("title")]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string reasonAndBasic;
        /// <summary>
        /// 投诉事项
        /// </summary>
        [JsonProperty("reasonAndBasic")]
        public string ReasonAndBasic
        {
            get { return reasonAndBasic; }
            set { reasonAndBasic = value; }
        }

        private string linker;
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker
        {
            get { return linker; }
            set { linker = value; }
        }

        private string linkerPhone;
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("linkerPhone")]
        public string LinkerPhone
        {
            get { return linkerPhone; }
            set { linkerPhone = value; }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// The time is stored as received text, not a DateTime. Its format is whatever the JSON
        /// sender used, and comparing two values compares strings.
        /// </summary>
        private string createDate;
        /// <summary>
        /// 投诉时间
        /// </summary>
        [JsonProperty("createDate")]
        public string CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        private string status;
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        private string appeal;
        /// <summary>
        /// 诉求
        /// </summary>
        [JsonProperty("appeal")]
        public string Appeal
        {
            get { return appeal; }
            set { appeal = value; }
        }

        private string unreadSupplierName;
        /// <summary>
        /// 未阅读供应商
        /// </summary>
        [JsonProperty("unreadSupplierName")]
        public string UnreadSupplierName
        {
            get { return unreadSupplierName; }
            set { unreadSupplierName = value; }
        }

        /// <summary>
        /// Its summary says it carries outcomes such as finished or withdrawn, but nothing here
        /// limits it to those values.
        /// </summary>
        private string finishStatus;
        /// <summary>
        /// 处理结果,完结，撤销
        /// </summary>
        [JsonProperty("finishStatus")]
        public string FinishStatus
        {
            get { return finishStatus; }
            set { finishStatus = value; }
        }

        /// <summary>
        /// Its summary calls it the complaint number prefix, while the JSON key is "department".
        /// The attribute, not the property name, decides that key, so renaming the property leaves
        /// the JSON unchanged as long as the attribute stays.
        /// </summary>
        private string department;
        /// <summary>
        /// 投诉编号前缀
        /// </summary>
        [JsonProperty("department")]
        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        private string advice;
        /// <summary>
        /// 处理结果说明
        /// </summary>
        [JsonProperty("advice")]
        public string Advice
        {
            get { return advice; }
            set { advice = value; }
        }

        private string objectionQuestionOptions;
        /// <summary>
        /// 异议问题
        /// </summary>
        [JsonProperty("objectionQuestionOptions")]
        public string ObjectionQuestionOptions
        {
            get { return objectionQuestionOptions; }
            set { objectionQuestionOptions = value; }
        }


        /// <summary>
        /// Several supplier ids travel in this one string. Any separator between them is set by the
        /// sender and is not split here.
        /// </summary>
        private string complainSupplierIds;
        /// <summary>
        /// 投诉供应商ids
        /// </summary>
        [JsonProperty("complainSupplierIds")]
        public string ComplainSupplierIds
        {
            get { return complainSupplierIds; }
            set { complainSupplierIds = value; }
        }

        private string complainSupplierNames;
        /// <summary>
        /// 投诉供应商名称
        /// </summary>
        [JsonProperty("complainSupplierNames")]
        public string ComplainSupplierNames
        {
            get { return complainSupplierNames; }
            set { complainSupplierNames = value; }
        }
        /// <summary>
        /// A count kept as a string, so callers must parse it before doing arithmetic. A null or
        /// non-numeric value reaches them unchanged.
        /// </summary>
        private string replyNum;
        /// <summary>
        /// 异议或投诉回复数量
        /// </summary>
        [JsonProperty("replyNum")]
        public string ReplyNum
        {
            get { return replyNum; }
            set { replyNum = value; }
        }

        /// <summary>
        /// 附件表
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set; }
    }
}
