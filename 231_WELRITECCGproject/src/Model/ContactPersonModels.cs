namespace WELRITEC.CGproject.Model
{
    /// <summary>
    /// 联系人信息（基本信息页显示的报名联系人）
    /// </summary>
    public class ContactPersonModel
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 联系人名称
        /// </summary>
        public string ContactPerson { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 联系人邮箱
        /// </summary>
        public string Email { get; set; }
    }
}

namespace WELRITEC.CGproject.Model.RequestModel.SubmitContactPerson
{
    /// <summary>
    /// 提交报名联系人（submitProcurementSignUp）的参数
    /// </summary>
    public class SubmitContactInfo
    {
        public string packId { get; set; }
        public string tenderId { get; set; }
        public string supplierName { get; set; }
        public string linker { get; set; }
        public string linkerTel { get; set; }
        public string linkerEmail { get; set; }
    }
}

namespace WELRITEC.CGproject.Model.ResponseModel.GetContactPersonModel
{
    /// <summary>
    /// immediatelyQuotedPrice 的返回数据
    /// </summary>
    public class LinkerInfo
    {
        public ImmediatelyQuotedPriceVo immediatelyQuotedPriceVo { get; set; }
    }

    public class ImmediatelyQuotedPriceVo
    {
        public string supplierName { get; set; }
        public string linker { get; set; }
        public string linkerTel { get; set; }
        public string linkerEmail { get; set; }
    }
}
