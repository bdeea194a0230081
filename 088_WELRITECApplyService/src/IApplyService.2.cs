using System.Collections.Generic;
using WELRITEC.ApplyService.Model;

namespace WELRITEC.ApplyService
{
    public interface IApplyService
    {
        /// <summary>
        /// 提交项目报名信息
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="accessToken">分配给第三方的唯一访问码</param>
        /// <param name="password">加密后的登录密码</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="signUpRelationId">报名附件ID</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="packCodes">采购包代码</param>
        /// <param name="stageIds">报名阶段ID，多个ID之间使用英文逗号（,）分隔</param>
        /// <param name="linkman">联系人</param>
        /// <param name="idCard">联系人身份证件号</param>
        /// <param name="mail">联系人邮箱</param>
        /// <param name="phoneNum">联系人手机号码</param>
        /// <param name="zipCode">邮编</param>
        /// <param name="address">地址</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="historyAttachmentFileIds">供应商历史资料附件编号，多个附件ID之间用英文逗号（,）分隔</param>
        /// <param name="lInfo">返回结果说明</param>
        /// <returns>操作结果 成功：true 失败：false</returns>
        bool SubmitProjectApplyInfo(string userName, string accessToken, string password, string bulletinId,
            string signUpRelationId, string stageType, string packCodes, string stageIds, string linkman,
            string idCard, string mail, string phoneNum, string zipCode, string address, string bulletinType, string historyAttachmentFileIds, ref string lInfo, string telephone = "");

        /// <summary>
        /// 联合体报名
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="accessToken">分配给第三方的唯一访问码</param>
        /// <param name="password">加密后的密码</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="signUpRelationId">报名附件ID</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="packCodes">采购包代码</param>
        /// <param name="stageIds">报名阶段ID</param>
        /// <param name="linkman">联系人</param>
        /// <param name="idCard">联系人身份证件号</param>
        /// <param name="mail">联系人邮箱</param>
        /// <param name="phoneNum">联系人手机号码</param>
        /// <param name="zipCode">邮编</param>
        /// <param name="address">地址</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="historyAttachmentFileIds">供应商历史资料附件编号，多个附件ID之间用英文逗号（,）分隔</param>
        /// <param name="historyComboFileIds">供应商历史资料附件编号(联合体)，多个附件ID之间用英文逗号（,）分隔</param>
        /// <param name="nonSubjectOrgCodes">非单位主体供应商组织机构代码</param>
        /// <param name="lInfo">返回结果说明</param>
        /// <param name="telephone">联系电话</param>
        /// <returns>操作结果 成功：true 失败：false</returns>
        bool SubmitProjectComboApplyInfo(string userName, string accessToken, string password, string bulletinId,
            string signUpRelationId, string stageType, string packCodes, string stageIds, string linkman,
            string idCard, string mail, string phoneNum, string zipCode, string address, string bulletinType, string historyAttachmentFileIds,
            string historyComboFileIds, string nonSubjectOrgCodes, ref string lInfo, string telephone = "");

        /// <summary>
        /// 根据招标公告ID获取报名信息
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="accessToken">分配给第三方的唯一访问码</param>
        /// <param name="password">加密后的登录密码</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="retResult">返回结果</param>
        List<ApplyInfo> GetApplyInfoListByBulletinId(string userName, string accessToken, string password,
            string bulletinId, ref string retResult);

        /// <summary>
        /// 根据招标公告ID获取报名信息
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="accessToken">分配给第三方的唯一访问码</param>
        /// <param name="password">加密后的登录密码</param>
        /// <param name="tenderNoNumber">标书引用编码</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="stageId">阶段ID</param>
        List<ApplyInfo> GetApplyInfoListByTenderNoNumber(string userName, string accessToken, string password,
        string tenderNoNumber,string stageType,string stageId);
        /// <summary>
        /// 是否可以进行报名
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="accessToken">分配给第三方的唯一访问码</param>
        /// <param name="password">加密后的密码</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="linfo">返回值</param>
        /// <returns>操作结果 成功：true 失败：false</returns>      
        bool CheckCanApply(string userName, string accessToken, string password, string bulletinId, ref string linfo);

        /// <summary>
        /// 取消报名
        /// </summary>
        bool UndoApplyInfo(string userName, string password, string applyCode);

        /// <summary>
        /// 匿名报名
        /// </summary>
        bool AnonymousParticipation(string userName, string accessToken, string password, string bulletinId,
            ref string lInfo);

        /// <summary>
        /// 通过机构名称模糊匹配返回可以进行联合体投标的机构列表
        /// </summary>
        List<OrgBaseInfo> GetComboOrgCodeByOrgName(string userName,string accessToken,string password,string OrgName, ref string lInfo);

        /// <summary>
        /// 获取报名信息及文件费缴费信息
        /// </summary>
        /// <param name="userName">登录账号</param>
        /// <param name="accessToken">访问授权码</param>
        /// <param name="password">登录密码</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="lInfo">返回参数说明</param>
        List<ApplyAndPayInfo> GetApplyPayInfoListByBulletinId(string userName,
            string accessToken,
            string password,
            string bulletinId,
            ref string lInfo);

        /// <summary>
        /// 提交报名信息及文件费缴费信息
        /// </summary>
        /// <param name="userName">登录账号</param>
        /// <param name="accessToken">访问授权码</param>
        /// <param name="password">登录密码</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="packCodes">采购包代码</param>
        /// <param name="linkerName">联系人名称</param>
        /// <param name="linkerID">联系人编号</param>
        /// <param name="linkerCellPhone">联系人手机</param>
        /// <param name="linkerMailBoxUrl">联系人邮箱</param>
        /// <param name="linkerTelephone">联系人座机</param>
        /// <param name="linkerFax">联系人传真</param>
        /// <param name="payDateTime">支付时间(yyyy-MM-dd HH:mm:ss)</param>
        /// <param name="payType">支付类型(现金/汇款/转账)</param>
        /// <param name="payMan">支付人信息</param>
        /// <param name="invoiceType">发票类型</param>
        /// <param name="companyName">公司名称</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="taxpayerId">纳税人识别号</param>
        /// <param name="openingBank">开户行</param>
        /// <param name="openingBankAccount">开户行账号</param>
        /// <param name="compayAddress">公司地址</param>
        /// <param name="compayTelephone">公司电话</param>
        /// <param name="invoiceGetType">发票领取方式(alllot/pickUp/express)</param>
        /// <param name="mailInvoiceLinker">收件人</param>
        /// <param name="mailInvoicePhone">联系方式</param>
        /// <param name="mailAddress">收件地址-省/市</param>
        /// <param name="mailDetailAddress">详细地址</param>
        /// <param name="lInfo">返回参数说明</param>
        /// <returns>操作结果 成功：true 失败：false</returns>
        bool SubmitApplyAndPayInfo(
            string userName, 
            string accessToken, 
            string password, 
            string bulletinId, 
            string packCodes, 
            string linkerName, 
            string linkerID, 
            string linkerCellPhone, 
            string linkerMailBoxUrl, 
            string linkerTelephone, 
            string linkerFax, 
            string payDateTime, 
            string payType, 
            string payMan, 
            string invoiceType, 
            string companyName, 
            string invoiceTitle, 
            string taxpayerId, 
            string openingBank, 
            string openingBankAccount, 
            string compayAddress, 
            string compayTelephone, 
            string invoiceGetType, 
            string mailInvoiceLinker, 
            string mailInvoicePhone, 
            string mailAddress, 
            string mailDetailAddress, 
            string fileRelationId,
            ref string lInfo);
    }
}
