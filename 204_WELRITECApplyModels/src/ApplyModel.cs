using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.AttachmentModels;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;

namespace WELRITEC.ApplyModels
{
    /// <summary>
    /// Registration of one bidder on one lot, read from and written to JSON. Only members with
    /// JsonProperty use the camelCase keys; BulletinId, PackNoAndName, TenderProjectPacks and
    /// IsModifying are written under their own names. ApplyTime, JointBidding and ApplyStatus are
    /// plain strings, so their format is whatever the server sends.
    /// </summary>
    public class ApplyModel
    {
        /// <summary>
        /// 标段id
        /// </summary>
        public string BulletinId { get; set; }

         /// <summary>
        /// json key:报名时间
        /// </summary>
        [JsonProperty("applyTime")]
        public string ApplyTime { get; set; }

        /// <summary>
        /// json key:附件列表
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// json key:阶段id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 包件名称与ID
        /// </summary>
        public string PackNoAndName { get; set; }

        /// <summary>
        /// json key:联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker { get; set; }

        /// <summary>
        /// json key:联系人手机
        /// </summary>
        [JsonProperty("linkerPhone")]
        public string LinkerPhone { get; set; }

        /// <summary>
        /// json key:联系人邮箱
        /// </summary>
        [JsonProperty("linkerEmail")]
        public string LinkerEmail { get; set; }

        /// <summary>
        /// json key:联系人身份证
        /// </summary>
        [JsonProperty("linkerId")]
        public string LinkerID { get; set; }

        /// <summary>
        /// json key:签字人
        /// </summary>
        [JsonProperty("signLinker")]
        public string SignLinker { get; set; }
        
        /// <summary>
        /// json key:签字人电话
        /// </summary>
        [JsonProperty("signLinkerPhone")]
        public string SignLinkerPhone { get; set; }

        /// <summary>
        /// json key:签字人邮箱
        /// </summary>
        [JsonProperty("signLinkerEmail")]
        public string SignLinkerEmail { get; set; }

        /// <summary>
        /// json key:签字人身份证
        /// </summary>
        [JsonProperty("signLinkerId")]
        public string SignLinkerId { get; set; }

        /// <summary>
        /// json key:申请状态
        /// </summary>
        [JsonProperty("signupStatus")]
        public string ApplyStatus { get; set; }

        /// <summary>
        /// json key:申请意见
        /// </summary>
        [JsonProperty("applyOpinion")]
        public string ApplyOpinion { get; set; }

        /// <summary>
        /// 从大厅获取的 报名结果
        /// </summary>
        public TenderProjectPacks TenderProjectPacks { get; set; }


        /// <summary>
        /// This is the only member with an XML name as well, so XmlSerializer writes it as "id"
        /// while the rest keep their property names. The JSON key is "id", not "signId"; renaming
        /// the property leaves both keys unchanged.
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string SignId { get; set; }

        /// <summary>
        /// 报名材料是否正在修改中...未提交到服务器
        /// </summary>
        public bool IsModifying { get; set; }
        /// <summary>
        /// json key:联合报名附件列表
        /// </summary>
        [JsonProperty("jointBiddingAttachmentList")]
        public List<AttachmentFile> JointBiddingAttachmentList { get; set; }


        /// <summary>
        /// json key:联合投标人
        /// </summary>
        [JsonProperty("jointBiddingSuppliers")]
        public List<JointUserListModel> JointBiddingSuppliers { get; set; }
   
        /// <summary>
        /// json key:是否联合投标
        /// </summary>
        [JsonProperty("jointBidding")]
        public string JointBidding { get; set; }


    }
}
