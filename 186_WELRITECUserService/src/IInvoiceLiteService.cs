using System.Collections.Generic;
using WELRITEC.BaseModel;

namespace WELRITEC.UserService
{
    /// <summary>
    /// All methods return null on failure and may set lInfo to a message; a non-null result means
    /// the service accepted the call.
    /// </summary>
    public interface IInvoiceLiteService
    {
        /// <summary>
        /// 发票申请
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">链接信息</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns>返回发票</returns>
        List<InvoiceInfoLite> GetInvoiceInfoList(string userName, string password, string accessToken, ref string lInfo);

        /// <summary>
        /// 发票申请
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accesstoken">链接信息</param>
        /// <param name="invoiceType">发票类型</param>
        /// <param name="invoiceTile">公司名称</param>
        /// <param name="invoiceTax">纳税人识别号</param>
        /// <param name="invoiceCompanyAddr">公司地址</param>
        /// <param name="telephone">注册场所地址</param>
        /// <param name="invoiceBank">开户银行</param>
        /// <param name="invoiceBankAccount">银行帐号</param>
        /// <param name="email">邮箱</param>
        /// <param name="mailingAddress">寄送地址</param>
        /// <param name="contacts">联系人</param>
        /// <param name="contactTelephone">联系人电话</param>
        /// <param name="lInfo">返回结果</param>
        /// <returns></returns>
        string AddInvoice(string userName, string password, string accesstoken, string invoiceType, string invoiceTile, string invoiceTax, string invoiceCompanyAddr,
            string telephone, string invoiceBank, string invoiceBankAccount, string email, string mailingAddress, string contacts, string contactTelephone,
            ref string lInfo);

        /// <summary>
        /// 删除发票
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accesstoken">连接</param>
        /// <param name="invoiceId">发票id</param>
        /// <param name="lInfo">返回结果</param>
        /// <returns></returns>
        string DeleteInvoice(string userName, string password, string accesstoken, string invoiceId, ref string lInfo);

        /// <summary>
        /// 查询发票申请信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="accesstoken">链接信息</param>
        /// <param name="virtualAccount">虚拟账户</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns></returns>
        List<InvoiceInfoLite> GetVirtualAccountInvoiceInfoByVirtualAccount(string userName, string password, string accesstoken, string virtualAccount, ref string lInfo);
    }
}
