/*
 * Holds one bidder's sign-in record for a pack, as returned by GetBidOpeningSignInfo. Every member
 * is a plain string or an attachment with no validation or serialization attributes, so whatever a
 * caller or deserializer sets is stored unchanged.
 */
namespace WELRITEC.BidOpeningServiceV3
{
    public class BidOpeningSignInfo
    {
        private string organizationName;
        /// <summary>
        /// 企业名称
        /// </summary>
        public string OrganizationName
        {
            get { return organizationName; }
            set { organizationName = value; }
        }

        /// <summary>
        /// 法定代表人
        /// </summary>
        private string legalAgent;
        public string LegalAgent
        {
            get { return legalAgent; }
            set { legalAgent = value; }
        }

        /// <summary>
        /// 联系方式
        /// </summary>
        private string telephoneNumber;
        public string TelephoneNumber
        {
            get { return telephoneNumber; }
            set { telephoneNumber = value; }
        }

        /// <summary>
        /// 职务
        /// </summary>
        private string post;
        public string Post
        {
            get { return post; }
            set { post = value; }
        }

        /// <summary>
        /// 附件信息
        /// </summary>
        private string remark;
        /// <summary>
        /// The sign-in calls pass a remark argument that matches this member; the second batch
        /// overload also takes a fileRelationId and a fileName alongside it.
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        private string email;
        /// <summary>
        /// Email and the later EmailAddress are separate members with separate storage. Setting one
        /// leaves the other unchanged, so code that reads an address must pick the one its source
        /// filled.
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// 获取签到记录的CA类型
        /// </summary>
        private string caType;

        /// <summary>
        /// CaType is a free string here; nothing in this class limits it to known CA kinds.
        /// </summary>
        public string CaType
        {
            get { return caType; }
            set { caType = value; }
        }

        /// <summary>
        /// 项目经理
        /// </summary>
        public string ProjectLeader { get; set; }

        /// <summary>
        /// 项目经理电话
        /// </summary>
        public string ProjectLeaderTel { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// 签到附件
        /// </summary>
        public WELRITEC.AttachmentModels.AttachmentFile SignInfoAttachment { get; set; }

        /// <summary>
        /// 工作公司名称
        /// </summary>
        public string WorkCompanyname { get; set; }
    }
}
