using System.Collections.Generic;

namespace WELRITEC.BiddingInfoService
{
    /// <summary>
    /// 发布信息（公告、邀请、结果通知书）接口：BiddingInfoService 的成员，BiddingInfoServiceFactory 按此接口交出。
    /// </summary>
    public interface IBiddingInfoService
    {
        List<Model.Bulletin> GetBulletinList(string username, string accessToken, string password, string keyword, string bulletinType, string pageSize, string startTime, string endTime, ref string lInfo);

        List<Model.Bulletin> GetInvitationList(string username, string accessToken, string password, string keyword, string pageSize, string startTime, string endTime, ref string lInfo);

        bool RefuseInvitation(string username, string accessToken, string password, string bulletinId, string relationFileId, ref string info);

        bool RefuseSupplierInvitationWithFile(string username, string accessToken, string password, string bulletinId, string packCodes, string relationFileId, ref string info);

        Model.BulletinInfo GetBulletinInfo(string username, string accessToken, string password, string bulletinId, string bulletinType, ref string lInfo);

        List<Model.Bulletin> GetBulletinListByBulletinId(string username, string accessToken, string password, string bulletinId, ref string lInfo);

        List<Model.Bulletin> GetPreBidResultInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageId, ref string lInfo);
    }
}
