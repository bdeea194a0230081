using System.Collections.Generic;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.AttachmentModels;

namespace WELRITEC.BidBondPayService
{
    /// <summary>
    /// This is the contract handed out by BidBondPayServiceFactory. Each method takes the user name
    /// and access token, and reports an error or a server message through ref info. Methods that
    /// return data return null on any failure, and methods that return bool return false.
    /// </summary>
    public interface IBidBondPayService
    {
        /// <summary>
        /// 3.1 供应商获取订单列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        List<BidCashDepositInfo> GetSupplierBidBondList(string userName, string accessToken, string pageSize, string currentPage, string tenderNoNumber, ref string info);


        /// <summary>
        /// 3.2 供应商申请提交投标保证金凭证
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="ids"></param>
        /// <param name="info"></param>
        /// <param name="fileId"></param>
        /// <returns></returns>
        bool ApplySubmitSupplierBidBondCertInfo(string userName, string accessToken, string tenderNoNumber, string stageType, string stageIds, string ids, ref string info, ref string fileId);

        /// <summary>
        /// 3.3.提交投标保证金凭证信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="fileIds"></param>
        /// <param name="ids"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        bool SubmitSupplierBidBondPayInfo(string userName, string accessToken, string tenderNoNumber, string stageType, string stageIds, string fileIds, string ids, ref string info);

        /// <summary>
        /// 3.6.获取投标保证金缴纳状态信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        PaidCashDepositInfo GetSupplierBidBondCertInfoById(string userName, string accessToken, string id, ref string info);


        /// <summary>
        /// 3.5 供应商申请提交投标保证金到账保函凭证
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        bool ApplySupplierBidBondGuaranteeCertInfoById(string userName, string accessToken, string id, ref string info);


        /// <summary>
        /// 3.6 供应商提交投标保证金到账保函凭证信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="fileIds"></param>
        /// <param name="ids"></param>
        /// <param name="price"></param>
        /// <param name="currency"></param>
        /// <param name="validStartTime"></param>
        /// <param name="validEndTime"></param>
        /// <param name="issueCompany"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        bool SubmitSupplierBidBondGuaranteeCertInfoById(string userName, string accessToken, string tenderNoNumber, string stageType, string stageIds, string fileIds, string ids, string price, string currency, string validStartTime, string validEndTime, string issueCompany, ref string info);


        /// <summary>
        ///  3.7 供应商查看缴纳保函状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        PaidCashDepositInfo GetSupplierBidBondGuaranteeCertInfoById(string userName, string accessToken, string id, ref string info);


        /// <summary>
        ///  3.7 供应商查看退款信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        PaidCashDepositInfo GetSupplierBidBondRefundInfoById(string userName, string accessToken, string id, ref string info);

    }
}
