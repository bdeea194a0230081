using System.Collections.Generic;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectService
{
    /// <summary>
    /// Supplier-side contract for the tendering platform. Every call takes the user name, access
    /// token and password, and reports failure text through the ref string rather than by throwing,
    /// so callers must check that message as well as the return value.
    /// </summary>
    public partial interface IProjectService
    {
        /// <summary>
        /// 标段列表获取
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<SubjectInfosWithPackCode> GetBidSubjectInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo);


        /// <summary>
        /// 质疑列表获取
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="StageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<Objection> GetObjectionList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string StageId, ref string lInfo);

        /// <summary>
        /// 澄清列表获取
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<Clarify> GetClarifyList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo);

        /// <summary>
        /// 创建质疑
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="StageId"></param>
        /// <param name="objectionTitle"></param>
        /// <param name="objectionContent"></param>
        /// <param name="objectionType"></param>
        /// <param name="questionType"></param>
        /// <param name="objectionAttachName"></param>
        /// <param name="objectionAttachID"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        Objection CreatObjection(string userName, string accessToken, string password, string tenderNoNumber, string packCode, string StageId, string objectionTitle, string objectionContent, string objectionType, string questionType, string objectionAttachName, string objectionAttachID, ref string lInfo);

        /// <summary>
        /// 设置澄清已读状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="id"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string SetClarifyReadStatus(string userName, string accessToken, string password, string id, ref string lInfo);

        /// <summary>
        /// 设置澄清文件问题读取状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="code"></param>
        /// <param name="clarificationType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string SetClarifyQuestionReadStatus(string userName, string accessToken, string password, string code, string clarificationType, ref string lInfo);

        /// <summary>
        /// 澄清现看是否成功（1、获取文件路径并成功下载 2、上传文件ID）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="id">澄清文件术语</param>
        /// <param name="receiptFileID"></param>
        /// <param name="receiptType">0=下载文件1=上传文件</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string SentClarifyReceipt(string userName, string accessToken, string password, string id, string receiptFileID, string receiptType, ref string lInfo);

        /// <summary>
        /// 获取澄清要求列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<TenderBidClarifyInfo> GetClarifyReqList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo);

        /// <summary>
        /// 回复投标文件澄清要求
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="id">澄清文件术语</param>
        /// <param name="receiptFileID">已上传文件ID</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string SentBidClarifyFile(string userName, string accessToken, string password, string id, string receiptFileID, ref string lInfo);

        /// <summary>
        /// 获取投标回退及磋商信息列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType">1=投标回退2=协商谈判3=终止合同处理</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<TenderTurnNegoInfo> GetTenderTurnNegoInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo);

        /// <summary>
        /// 回复项目回退或磋商邀请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageId"></param>
        /// <param name="responseStatus">0=接受邀请1=拒绝邀请</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string ResponseTenderTurnNego(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string responseStatus, ref string lInfo);

        /// <summary>
        /// 获取虚拟子账户信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<PackVirtualAccountPayInfo> GetVirtualAccountPayInfo(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, string bulletinId, ref string lInfo);

        /// <summary>
        /// 放弃投标
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType">2=主动投标3=确认参加投标</param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GiveUpBid(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo);

        /// <summary>
        /// 获取放弃投标文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="packCode"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetGiveUpBidFile(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo);

        /// <summary>
        /// 虚拟子账户开发票申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="virtualAccount">虚拟子账户</param>
        /// <param name="invoiceId">开票主键</param>
        /// <param name="invoiceType">发票类型</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="invoiceTax">发票税号</param>
        /// <param name="invoiceReceiveMode">开票取得方式</param>
        /// <param name="invoiceCompanyAddr">公司地址</param>
        /// <param name="telephone">电话</param>
        /// <param name="invoiceBank">开户银行</param>
        /// <param name="invoiceBankAccount">开户账号</param>
        /// <param name="email">邮箱地址</param>
        /// <param name="mailingAddress">邮寄地址</param>
        /// <param name="contacts">联系人</param>
        /// <param name="contactTelephone">联系电话</param>
        /// <param name="invoiceTransferAccountsType">发票转账类型</param>
        /// <param name="invoiceAuthFileId">证明材料文件ID</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string VirtualAccountInvoiceApply(string userName, string accessToken, string password, string virtualAccount, string invoiceId, string invoiceType, string invoiceTitle, string invoiceTax, string invoiceReceiveMode, string invoiceCompanyAddr, string telephone, string invoiceBank, string invoiceBankAccount, string email, string mailingAddress, string contacts, string contactTelephone, string invoiceTransferAccountsType, string invoiceAuthFileId, ref string lInfo);

        /// <summary>
        /// 开标异议创建
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCodes"></param>
        /// <param name="objectionTitle"></param>
        /// <param name="objectionContent"></param>
        /// <param name="linker"></param>
        /// <param name="linkerTel"></param>
        /// <param name="linkerEMail"></param>
        /// <param name="objectionAttachmentID"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool CreatBidOpeningObjection(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string objectionTitle, string objectionContent, string linker, string linkerTel, string linkerEMail, string objectionAttachmentID, ref string lInfo);

        /// <summary>
        /// 开异议内容列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<BidOpeningObjectionInfo> GetBidOpeningObjectionList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, ref string lInfo);

        /// <summary>
        /// 开异议申请提交
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool ApplyBidOpeningObjection(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, ref string lInfo);

        /// <summary>
        /// 获取项目轮次信息列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<ProjectRoundInfo> GetProjectRoundInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo);
    }
}
