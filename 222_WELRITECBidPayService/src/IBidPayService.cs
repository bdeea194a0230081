using System.Collections.Generic;
using WELRITEC.BidPayService.Model;
using WELRITEC.BaseModel.User;

namespace WELRITEC.BidPayService
{
    public interface IBidPayService
    {

        #region  标书费缴费接口

        /// <summary>
        /// 获取标书缴费信息
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        List<BidDocPayInfo> GetBidDocPayInfoList(string username, string accessToken, string password, string tenderNo,
     string stageType, string tenderNoNumber, string stageIds,ref string lInfo);

        /// <summary>
        /// 获取标书缴费信息
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费方式，交易中心返回给供应商有哪些缴费方式可选</param>
        /// <param name="payMode">支付方式，支持快捷支付、网银支付（都是线上支付）时上送。</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="orderNo">上次缴费订单编号，该参数用于缴费方式修改或取消后再次创建订单时上送</param>
        /// <param name="invoiceId">发票抬头</param>
        /// <param name="isMailPaperBidDoc">是否邮寄纸质标书</param>
        /// <param name="isMailInvoice">是否邮寄纸质发票：</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人 邮寄发票时必填</param>
        /// <param name="recipientTel">收件人电话 邮寄发票时必填</param>
        /// <param name="invoiceType">发票类型(invoice_type) 00-单位 01-个人</param>
        /// <param name="mailboxUrl">邮箱地址 如果已经勾选电子发票，则邮箱地址必填</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        string CreateBidDocPayOrder(string username, string accessToken, string password, string tenderNo,
    string stageType, string tenderNoNumber, string payType, string payMode, string stageIds,
    string linker, string linkTel, string bulletinId, string orderNo, string invoiceId,
    string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string invoiceType,
    string mailboxUrl, ref string lInfo);

        /// <summary>
        /// 获取缴费方式
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="feeType">缴费类型</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        List<PayModeInfo> GetPayTypes(string username, string accessToken, string password, string tenderNo,
          string stageType, string tenderNoNumber, string feeType, ref string lInfo);

        /// <summary>
        /// 根据订单号查询自己的标书费缴费信息
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="orderNo">订单Id</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        List<BidDocPayInfo> GetBidDocPayInfoListByOrderNo(string username, string accessToken, string password,
                                                          string orderNo, string tenderNoNumber, string stageType, ref string lInfo);

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="orderNo">订单号</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        bool CancelBidDocPayOrderNo(string username, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// 缴费成功给征信数据
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费方式，交易中心返回给供应商有哪些缴费方式可选</param>
        /// <param name="payMode">支付方式，支持快捷支付、网银支付（都是线上支付）时上送。</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="orderNo">订单Id</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="invoiceId">发票抬头Id</param>
        /// <param name="isMailPaperBidDoc">是否需要邮寄纸质标书：01-是 02-否</param>
        /// <param name="isMailInvoice">是否需要邮寄纸质发票：01-是 02-否</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人 邮寄发票时必填</param>
        /// <param name="recipientTel">收件人电话 邮寄发票时必填</param>
        /// <param name="invoiceType">发票类型(invoice_type) 00-单位 01-个人</param>
        /// <param name="mailboxUrl">邮箱地址 如果已经勾选电子发票，则邮箱地址必填</param>
        void PayOrder(string username, string accessToken, string password, string tenderNo,
               string stageType, string tenderNoNumber, string payType, string payMode, string stageIds,
               string linker, string linkTel, string orderNo, string bulletinId, string invoiceId, string isMailPaperBidDoc,
               string isMailInvoice, string mailAddress, string recipient, string recipientTel, string  invoiceType,
               string mailboxUrl);

        /// <summary>
        /// 提交电费标书缴费证据材料
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费方式，交易中心返回给供应商有哪些缴费方式可选</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="attachmentFileId">附件Id</param>
        /// <param name="invoiceId">发票抬头Id</param>
        /// <param name="isMailPaperBidDoc">是否需要邮寄纸质标书：01-是 02-否</param>
        /// <param name="isMailInvoice">是否需要邮寄纸质发票：01-是 02-否</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人 邮寄发票时必填</param>
        /// <param name="recipientTel">收件人电话 邮寄发票时必填</param>
        /// <param name="invoiceType">发票类型(invoice_type) 00-单位 01-个人</param>
        /// <param name="mailboxUrl">邮箱地址 如果已经勾选电子发票，则邮箱地址必填</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        bool SubmitBidDocFeeEvidenceInfo(string username, string accessToken, string password, string tenderNo, string stageType,
                                      string tenderNoNumber, string payType, string stageIds, string linker, string linkTel,
                                      string bulletinId, string attachmentFileId, string invoiceId, string isMailPaperBidDoc,
                                      string isMailInvoice, string mailAddress, string recipient, string recipientTel, string invoiceType,
                                      string mailboxUrl, ref string lInfo);

        #endregion

        #region 保证金缴费接口

        /// <summary>
        /// 银行保函缴费
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        List<BidCashDepositInfo> GetBidCashDepositInfoList(string username, string accessToken, string password, string tenderNo,
            string stageType, string tenderNoNumber, string stageIds, ref string lInfo);


        /// <summary>
        /// 提交生成缴费保证金的线下证明材料
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费方式，交易中心返回给供应商有哪些缴费方式可选</param>
        /// <param name="stageId">阶段类型</param>
        /// <param name="packCode">标包号</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="bankName">所属银行名称</param>
        /// <param name="payAccountName">所属户名</param>
        /// <param name="payAccount">转出方账号</param>
        /// <param name="attachmentFileId">附件文件Id</param>
        /// <param name="certHistoryFileId">缴费证明的历史附件Id</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        bool SubmitBidCashDepositCertificateInfo(string username, string accessToken, string password, string tenderNo, string stageType,
                                              string tenderNoNumber, string payType, string stageId, string packCode, string linker, string linkTel,
                                              string bankName, string payAccountName, string payAccount, string attachmentFileId, string certHistoryFileId, ref string lInfo);

        /// <summary>
        ///  缴费保证金的缴费明细列表(登录供应商自己的数据查看)
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="orderNumber">订单序号</param>
        /// <param name="stageId">当前阶段Id</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        PaidCashDepositInfo getMyCashDepositInfo(string username, string accessToken, string password, string tenderNo,
                                               string stageType, string tenderNoNumber, string orderNumber, string stageId, ref string lInfo);

        #endregion

        #region 交易服务费接口

        /// <summary>
        /// 获取交易服务费
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="viewPayType">缴费费用类型- 6:交易服务费 11:交易系统使用费</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        List<BidServicePayInfo> GetProjectBidServicePayInfo(string username, string accessToken, string password, string tenderNo,
          string stageType, string tenderNoNumber, string stageIds, string viewPayType, ref string lInfo);

        /// <summary>
        /// 获取交易服务费
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费类型</param>
        /// <param name="payMode">缴费方式 10 网银支付</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="orderNo">上次缴费订单编号，该参数用于缴费方式修改或取消后再次创建订单时上送</param>
        /// <param name="invoiceId">发票抬头Id</param>
        /// <param name="isMailInvoice">是否需要邮寄纸质发票：01-是 02-否</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人</param>
        /// <param name="recipientTel">收件人电话</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="fileId">文件id</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        string CreateBidServicePayOrder(string username, string accessToken, string password, string tenderNo,
        string stageType, string tenderNoNumber, string payType, string payMode, string stageIds,
        string linker, string linkTel,string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel,
        string bulletinId,string fileId,string mailboxUrl,string invoiceType, string salesAgreementFileId, ref string lInfo);

        /// <summary>
        /// 电子标缴费网银支付
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费类型</param>
        /// <param name="payModeId">缴费方式 10 网银支付</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="orderNo">上次缴费订单编号，该参数用于缴费方式修改或取消后再次创建订单时上送</param>
        /// <param name="invoiceId">发票抬头Id</param>
        /// <param name="isMailInvoice">是否需要邮寄纸质发票：01-是 02-否</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人</param>
        /// <param name="recipientTel">收件人电话</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="fileId">文件id</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="invoiceType">发票类型</param>
        void PayBidServiceOrder(string username, string accessToken, string password, string tenderNo,
                 string stageType, string tenderNoNumber, string payType, string payModeId, string stageIds,
                 string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress,
                 string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType);

        /// <summary>
        /// 提交生成缴费服务费的线下证明材料
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="payType">缴费类型</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="attachmentFileId">附件Id 【证明材料ID】</param>
        /// <param name="invoiceId">发票抬头Id</param>
        /// <param name="isMailInvoice">是否需要邮寄纸质发票：01-是 02-否</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人</param>
        /// <param name="recipientTel">收件人电话</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="invoiceType">发票类型</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        bool SubmitBidServiceFeeEvidenceInfo(string username, string accessToken, string password,
                                             string tenderNo, string stageType, string tenderNoNumber, string payType, string stageIds,
                                             string linker, string linkTel, string attachmentFileId, string invoiceId,
                                             string isMailInvoice, string mailAddress, string recipient, string recipientTel,
                                             string bulletinId, string mailboxUrl, string invoiceType, string salesAgreementFileId, ref string lInfo);

        /// <summary>
        ///取消订单
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="orderNo">订单号</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        bool CancelBidServicePayOrderNo(string username, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// 创建交易服务费订单，网银支付时带上所选银行、账户类型（11 个人，12 企业）与卡类型
        /// </summary>
        /// <returns>订单编号</returns>
        string CreateBidServicePayOrder(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, string bankCode, string accountType, string cardType, ref string lInfo);

        /// <summary>
        /// 交易服务费按金额缴费，失败原因在lInfo
        /// </summary>
        /// <returns>是否缴费成功</returns>
        bool BidServiceFeeAmountPay(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, ref string lInfo);

        /// <summary>
        ///查询服务费缴费订单信息
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="orderNo">订单Id</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        List<BidServicePayInfo> GetBidServicePayInfoByOrderNo(string username, string accessToken, string password,
                                                              string orderNo, string tenderNoNumber, string stageType, ref string lInfo);



        /// <summary>
        /// 根据订单Id查询缴费发票信息
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="orderNo">订单Id</param>
        /// <param name="isInvoiceFileExist">isInvoiceFileExist</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        InvoiceInfo GetBidPayInvoiceInfoByOrderId(string username, string accessToken, string password, string orderNo, out string isInvoiceFileExist, ref string lInfo);


        /// <summary>
        /// 下载电子发票
        /// </summary>
        /// <param name="username">登录终端的用户名</param>
        /// <param name="accessToken">系统登录访问令牌ACCESS_TOKEN 保证令牌的安全传输。</param>
        /// <param name="password">加密密码</param>
        /// <param name="orderNo">订单Id</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        string GetDownloadElecInvoiceUrlByOrderId(string username, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// 生成交易服务费销售合同
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">请求令牌</param>
        /// <param name="password">用户密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="tenderNoNumber">标段编号</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <param name="bulletinId">公告Id</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        string CreateSalesAgreement(string userName, string accessToken, string password, string tenderNo, string stageType,
            string tenderNoNumber, string stageIds, string packCodes, string bulletinId, ref string lInfo);

        /// <summary>
        /// 根据订单ID文件下载
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">请求令牌</param>
        /// <param name="password">用户密码</param>
        /// <param name="orderId">订单ID</param>
        /// <param name="lInfo">lInfo</param>
        /// <returns></returns>
        string GetSalesAgreementByOrderId(string userName, string accessToken, string password, string orderId, ref string lInfo);
        #endregion

    }
}
