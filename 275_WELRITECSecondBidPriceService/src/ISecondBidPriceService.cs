using System.Collections.Generic;
namespace WELRITEC.SecondBidPriceService
{
    /// <summary>
    /// 多轮报价业务接口
    /// </summary>
    public interface ISecondBidPriceService
    {
        /// <summary>
        ///  加载多轮报价列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="linfo"></param>
        /// <returns></returns>
        List<Model.SecondBidPriceItem> GetUserSecondBidPriceList(string tenderNoNumber, string tenderNo,
            string packCode, string stageType, string stageId, string userName,
            string accessToken, string password, ref string linfo);

        /// <summary>
        /// 确认上传多轮报价清标文件
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="offerTimes"></param>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="linfo"></param>
        /// <returns></returns>
        bool ConfirmSecondBidPriceFiles(string tenderNoNumber, string tenderNo,
            string packCode, string stageType, string stageId, string offerTimes,
            string userName, string accessToken, string password, ref string linfo);
    }
}
