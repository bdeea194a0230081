using System.Collections.Generic;
using WELRITEC.DeliveryBidService.Model;

namespace WELRITEC.DeliveryBidService
{
    /// <summary>
    /// 投标父类
    /// </summary>
    public interface IBidService
    {
        #region 方法

        /// <summary>
        /// 2015-11-22 增加机构代码orgCode
        /// 获取投标文件
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">信息</param>
        /// <returns></returns>
        string GetBidFileUrl(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber,string orgCode, ref string lInfo);
        /// <summary>
        /// 2015-11-12 update 批量下载文件，获取投标状态信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>        
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns></returns>
        List<BidFileStatusInfo> GetBidInfo(string userName, string password, string accessToken,
        string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 2015-11-12 update 通过获取投标信息，获取投标文件上传的最新时间
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns></returns>
        string GetLastUploadTime(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 2015-11-12 update 增加保证金类型、保证金截止日期
        /// 申请投标
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCode">包件编号</param>
        /// <param name="stageType">投标阶段类型</param>
        /// <param name="stageId">投标阶段编号</param>
        /// <param name="tenderNoNumber">交易系统原始标段编号</param>
        /// <param name="lInfo">信息</param>
        /// <param name="bgi">保证金类型</param>
        /// <returns></returns>
        bool BidApply(string userName, string password,string accessToken,
            string tenderNo,string packCode, string stageType, string stageId,string tenderNoNumber,ref string lInfo, out BidGuaranteeInfo bgi);

        /// <summary>
        /// 确认完成投标，提交投标文件索引信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">标段编号(标段编号)</param>
        /// <param name="packCode">包件编号(流水号)</param>
        /// <param name="stageType">投标阶段类型(10)</param>
        /// <param name="stageId">投标阶段编号(1)</param>
        /// <param name="bidFileIndexXml">投标文件索引信息</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool ConfirmBidComplete(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string bidFileIndexXml,string tenderNoNumber, out string downHuizhiUrl, ref string lInfo);

        /// <summary>
        /// 获取投标回执
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetBidReceiptFile(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 撤标
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool WithdrawBid(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, out string downHuizhiUrl, ref string lInfo);

        /// <summary>
        /// 获取撤标回执
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetBidWithdrawFile(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 2013-11-11获取最新的投标撤标记录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        BidRecordInfo GetNewBidRecordInfo(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 2013-11-11获取投标撤标记录的列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<BidRecordInfo> GetBidRecordInfoList(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        #endregion 
    }
}
