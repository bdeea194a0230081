/*
 * Declares the operations for reading tender bid data: a stage's bid opening status, bid base info
 * and per-supplier bid file info, uploaded and opening-decrypted attachments, and paged tender
 * record lists and details. Each call takes an access token, and failure text comes back through
 * the ref errorMessage parameter alongside the return value.
 */
using WELRITEC.BidService.Model;
using System.Collections.Generic;

namespace WELRITEC.BidService
{
    public interface IBidService
    {
        /// <summary>
        /// 获取开标状态
        /// </summary>
        string GetOpeningStatusByStageId(string accessToken, string stageId, ref string errorMessage);

        List<ListTenderBidBaseInfoVo> ListTenderBidBaseInfo(string accessToken, string tenderId, string stageId, ref string errorMessage);

        TenderBidFileInfoVo GetTenderBidFileInfo(string accessToken, string tenderId, string stageId, string supplierId, ref string errorMessage);

        /// <summary>
        /// 上传记录-查看文件
        /// </summary>
        List<Attachments> GetFileDetail(string accessToken, string bizId, string fileType, ref string errorMessage);

        /// <summary>
        /// pageNo and pageSize pick the page, and the stage filter is a plural stageIds string,
        /// unlike the single stageId taken elsewhere.
        /// </summary>
        List<TenderRecord> QueryTenderRecordList(string accessToken, int pageNo, int pageSize, string stageIds, string tenderId, ref string errorMessage);

        List<TenderRecordDetail> QueryTenderRecordDetailList(string accessToken, int pageNo, int pageSize, string stageIds, string tenderId, ref string errorMessage);

        QueryDocumentDetailVo QueryTenderRecordDetail(string accessToken, string stageId, string supplierId, ref string errorMessage);

        /// <summary>
        /// 开标记录-查看开标文件
        /// </summary>
        List<Attachments> GetTenderOpeningBidDecryptAttachmentList(string accessToken, string bizId, string fileType, ref string errorMessage);
    }
}
