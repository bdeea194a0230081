using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.InvoiceService.Model;

namespace WELRITEC.InvoiceService {
    /// <summary>
    /// All three methods report failure through the return value and a ref message, never by
    /// throwing; lInfo is only set on some paths, so callers should initialize it.
    /// </summary>
    public interface IInvoiceService {

        #region type=3处理发票信息，包括查询发票列表,添加，删除

        /// <summary>
        /// 获取发票信息列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="auditStatus"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="invoiceType"></param>
        /// <param name="pageInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<InvoiceInfo> GetInvoiceInfoList(string userName,string password, string accessToken,string auditStatus,string pageNo, string pageSize,string invoiceType,ref PageInfo pageInfo, ref string lInfo);

        /// <summary>
        /// 修改发票信息 或 新增 发票
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="invoiceInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool AddOrUpdateInvoiceInfo(string userName, string accessToken, InvoiceInfo invoiceInfo, ref string lInfo);

        /// <summary>
        /// 删除发票
        /// </summary>
        /// <param name="loginAccount"></param>
        /// <param name="accessToken"></param>
        /// <param name="Id"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool DeleteInvoiceInfo(string loginAccount, string accessToken, string Id, ref string lInfo);
        #endregion
    }
}
