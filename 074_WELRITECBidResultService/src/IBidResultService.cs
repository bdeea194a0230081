/*
 * Declares the one contract callers use to fetch bid result notices; instances come from the
 * factory, which builds the implementation by type name.
 */
using System.Collections.Generic;
using WELRITEC.BidResultService.Model;

namespace WELRITEC.BidResultService
{
    public interface IBidResultService
    {
        /// <summary>
        /// 获取中标结果通知书列表
        /// </summary>
        List<BidNoticeInfo> GetBidResultInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageId, ref string lInfo);
        
    }
}
