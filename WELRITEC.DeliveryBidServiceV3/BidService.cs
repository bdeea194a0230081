using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using Comm.Net.Base;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.DeliveryBidServiceV3.Model;

namespace WELRITEC.DeliveryBidServiceV3
{
    /// <summary>
    /// 投标服务：投标处理系统（bidUrl）的申请、确认、撤标，投标回执系统（tenderBidReceipt）的投/撤标记录
    /// </summary>
    public class BidService : IBidService
    {
        private readonly ICommonServiceNormal commonService = CommonServiceNormalFactory.GetCommonService();

        private static string Params(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType)
        {
            return string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}", userName, accessToken, stageType, stageId, tenderNoNumber, bidType);
        }

        public string BidApply(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, string lastTime, ref MessageInfo messageInfo)
        {
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidServiceUrl(), "bidApply");
            return this.commonService.GetResultString(requestUrl, Params(userName, accessToken, stageType, stageId, tenderNoNumber, bidType) + "&biddingFileChangedTime=" + lastTime, "fileId", ref messageInfo);
        }

        public string ConfirmBidComplete(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType,
            string fileRelationId, string encMethod, string certType, string caUserName, string caMobilePhone, string encCertId, string lastTime, ref string message, ref MessageInfo messageInfo)
        {
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidServiceUrl(), "confirmBidComplete");
            string requestParams = Params(userName, accessToken, stageType, stageId, tenderNoNumber, bidType)
                + string.Format("&fileRelationId={0}&encMethod={1}&certType={2}&caUserName={3}&caMobilePhone={4}&encCertId={5}&biddingFileChangedTime={6}&fileType={7}",
                    fileRelationId, encMethod, certType, caUserName, caMobilePhone, encCertId, lastTime, "bidFile");
            return this.commonService.GetResultString(requestUrl, requestParams, "downUrl", ref message, ref messageInfo);
        }

        public string WithdrawBid(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, ref string message, ref MessageInfo messageInfo)
        {
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidServiceUrl(), "withdrawBid");
            return this.commonService.GetResultString(requestUrl, Params(userName, accessToken, stageType, stageId, tenderNoNumber, bidType), "downUrl", ref message, ref messageInfo);
        }

        public BidRecordInfo GetNewBidRecordInfo(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, ref string lInfo)
        {
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderBidReceiptServiceUrl(), "getNewBidRecordInfo");
            return this.commonService.GetResultNoPage<BidRecordInfo>(requestUrl, Params(userName, accessToken, stageType, stageId, tenderNoNumber, bidType), ref lInfo);
        }

        public List<BidRecordInfo> GetBidRecordInfoList(string userName, string accessToken, string stageType, string stageId, string tenderNoNumber, string bidType, ref string lInfo)
        {
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderBidReceiptServiceUrl(), "getBidRecordInfoList");
            return this.commonService.GetResultNoPage<List<BidRecordInfo>>(requestUrl, Params(userName, accessToken, stageType, stageId, tenderNoNumber, bidType), ref lInfo);
        }
    }
}
