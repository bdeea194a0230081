using System.Collections.Generic;
using WELRITEC.CommonMessage;
using WELRITEC.DeliveryBidServiceV3.Model;

namespace WELRITEC.DeliveryBidServiceV3
{
    /// <summary>
    /// 投标（递交、撤回）服务
    /// </summary>
    public interface IBidService
    {
        /// <summary>
        /// 申请投标（lastTime：招标文件版本）：返回本次投标文件的Id（上传、确认时带上）
        /// </summary>
        string BidApply(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, string lastTime, ref MessageInfo messageInfo);

        /// <summary>
        /// 确认投标完成：返回投标回执的下载地址
        /// </summary>
        string ConfirmBidComplete(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType,
            string fileRelationId, string encMethod, string certType, string caUserName, string caMobilePhone, string encCertId, string lastTime, ref string message, ref MessageInfo messageInfo);

        /// <summary>
        /// 撤标：返回撤标回执的下载地址
        /// </summary>
        string WithdrawBid(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, ref string message, ref MessageInfo messageInfo);

        /// <summary>
        /// 最新的投/撤标记录
        /// </summary>
        BidRecordInfo GetNewBidRecordInfo(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, ref string lInfo);

        /// <summary>
        /// 投/撤标记录
        /// </summary>
        List<BidRecordInfo> GetBidRecordInfoList(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, ref string lInfo);
    }
}
