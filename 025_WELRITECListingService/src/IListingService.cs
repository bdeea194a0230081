using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.ListingService.Model;

namespace WELRITEC.ListingService
{
    /// <summary>
    /// 开标服务的所有操作（C#端调用）
    /// </summary>
    public interface IListingService
    {
        /// <summary>
        /// 获取开标项目列表
        /// </summary>
        /// <param name="username">供应商账号</param>
        /// <param name="password">供应商密码</param>
        /// <param name="accessToken">唯一识别码</param>
        /// <param name="startTime">起始开标时间（为空查询全部）</param>
        /// <param name="endTime">终止开标时间（为空查询全部）</param>
        /// <param name="lInfo">返回提示信息</param>
        /// <returns></returns>
        List<ListingTenderInfo> GetListingTenderInfoList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo);

        /// <summary>
        /// 进入挂牌室
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="bidPriceManCode">当轮资格确认编号</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool EnterListingRoom(string userName, string password, string accessToken, string tenderNo, string packId, out string bidPriceManCode, ref string lInfo);

        /// <summary>
        /// 退出挂牌室
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool ExitListingRoom(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// 获取竞价状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetListingTenderStatus(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// 根据项目编号产品编号获取（最高最低价）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        Dictionary<string, string> GetListingBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// 根据项目编号产品编号获取 （我的）最高最低价
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        Dictionary<string, string> GetMyListingNewPrice(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// 提交投标价格(以人民币元为单位)
        /// </summary>
        /// <param name="userName">供应商账号</param>
        /// <param name="password">供应商密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packId">产品编号</param>
        /// <param name="price">投标价格</param>
        /// <param name="relationId">相关文件</param>
        /// <param name="lInfo">返回提示信息</param>
        /// <returns></returns>
        bool SubmitListingBidPrice(string userName, string password, string accessToken, string tenderNo, string packId, string price, string relationId, ref string lInfo);

        /// <summary>
        /// 获取投标价格记录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packId">产品编号</param>
        /// <param name="startDateTime">起始登录时间（为空查询全部）</param>
        /// <param name="endDateTime">终止登录时间（为空查询全部）</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<ListingRecordInfo> getListingBidPriceRecordList(string username, string accessToken, string password, string tenderNo, string packId, string startDateTime, string endDateTime, ref string lInfo);

        /// <summary>
        /// 根据投标价格记录Id 获取文本地址
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="id"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetDownloadBidPriceFileUrl(string userName, string password, string accessToken, string tenderNo, string packId, string id, ref string lInfo);

        /// <summary>
        /// 根据项目编号及产品编号获取供应商对延时公告提示信息 
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        Dictionary<string, string> GetParticipateDelayedStatus(string username, string accessToken, string password, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// 获取谈判结果
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        Dictionary<string, string> GetListingResultInfo(string username, string accessToken, string password, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// 根据项目编号及产品编号提交供应商对延时公告提示信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packId">产品编号</param>
        /// <param name="isParticipate">false表示不参加竞价 true表示参加竞价</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool SubmitParticipateDelayedStatus(string userName, string password, string accessToken, string tenderNo, string packId, string isParticipate, ref string lInfo);
    }

    
}
