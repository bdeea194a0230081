/*
 * Declares the operations of a public bidding service, covering tender projects and their packs,
 * bulletins, bidding files, supplier sign-ups and document payments, bid opening and evaluation
 * results, winner confirmation and archiving. Every member takes a username and password, and most
 * also take an access token. All but one also return a message through a ref string after their
 * normal return value. Paged queries take the page number and page size as strings and hand back
 * the total record count as an out string. Callers identify a project by tenderNo together with
 * tenderNoNumber and stageType, or by tenderId, and they identify a pack by packId or packCode.
 */
using System.Collections.Generic;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.PublicBiddingInfoService
{
    public partial interface IPublicBiddingInfoService
    {
        /// <summary>
        /// 获取我分配的项目列表
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">验证码</param>
        /// <param name="password">密码</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="searchKey">模糊查询</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="lInfo">日志</param>
        /// <returns>项目信息列表</returns>
        List<TenderProjectP> GetMyProjectList(string username, string accessToken, string password, string pageNo, string pageSize, string searchKey, out string totalCount, ref string lInfo);
        
        /// <summary>
        /// 根据父ID获取集合
        /// </summary>
        /// <param name="level">获取层级  orgvalue 1 productvalue 1 catalogvalue 2（-1全部）</param>
        List<DictionaryData> GetDictionaryDataList(string username, string accessToken, string password, string dictionaryType,string parentId, string level, ref string lInfo);
        /// <summary>
        /// Answers whether the project described by these keys is unique. tenderName is passed
        /// along with the identifiers, so the check can take the name into account as well as the
        /// numbers.
        /// </summary>
        bool isUniqueTenderProjec(string userName, string accessToken, string password,string tenderId, string tenderNo, string tenderName, string tenderNoNumber, string stageType, ref string lInfo);
        TenderProjectInfo GetTenderProjectDetail(string username, string accessToken, string password, string tenderNo, ref string lInfo);
        /// <summary>
        /// Saves the TenderPack under the project named by tenderId, tenderNo and tenderNoNumber.
        /// The bool result reports success, and any message comes back through lInfo.
        /// </summary>
        bool SaveTenderPack(string username, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, TenderPack tenderPack, ref string lInfo);
        /// <summary>
        /// Uses the same paging convention as GetMyProjectList, with pageNo before pageSize. The
        /// result is limited to packs of one project.
        /// </summary>
        List<TenderPack> GetTenderPackPageList(string username, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string pageNo, string pageSize, string searchKey, out string totalCount, ref string lInfo);
        /// <summary>
        /// Besides the project keys, this check also takes packId, packCode, stageType and stageId.
        /// </summary>
        bool IsUniqueTenderPack(string userName, string accessToken, string password,string tenderId, string tenderNo, string tenderNoNumber, string packId, string packCode, string stageType,string stageId, ref string lInfo);
        bool CheckTenderProjectPack(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo);
        bool DeleteTenderPackById(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string packId, string stageType, ref string lInfo);
        /// <summary>
        /// This overload of DeleteTenderPackById identifies the pack only by tenderId and packId.
        /// The other overload also takes tenderNo, tenderNoNumber and stageType, so callers choose
        /// between them by which keys they have.
        /// </summary>
        bool DeleteTenderPackById(string userName, string accessToken, string password,string tenderId , string packId, ref string lInfo);
        bool DeleteTenderProjectById(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo);

        /// <summary>
        /// bulletinType narrows the list within the project given by tenderNo, tenderNoNumber and
        /// stageType.
        /// </summary>
        List<BulletinInfodD> GetBulletinInfoList(string username, string accessToken, string password, string tenderNo, string bulletinType, string tenderNoNumber, string stageType, ref string lInfo);

        List<PackBulletin> GetBulletinPackList(string username, string accessToken, string password, string tenderNo, string bulletinType, string tenderNoNumber, string stageType, ref string lInfo);

        BulletinInfodD GetBulletinInfo(string username, string accessToken, string password, string bulletinId, ref string lInfo);

        bool DelBulletin(string username, string accessToken, string password, string bulletinId, ref string lInfo);

        /// <summary>
        /// This is the only member with a void return and no ref message parameter, so its
        /// signature reports neither an outcome nor a message to the caller.
        /// </summary>
        void PayBulltinOrderByEBank(string username, string accessToken, string password, string payModeId, string orderNo,
            string payExtinfoId);

        List<BiddingFileInfo> GetProjectBiddingFileInfoList(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo);
        List<PackBiddingFile> GetBiddingFilePackList(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo);
        BiddingFileInfoP GetBiddingFileInfoById(string username, string accessToken, string password, string biddingFileId, ref string lInfo);
        /// <summary>
        /// Returns the download address as a plain string. packCodes is a single string argument,
        /// and mode and accessType are passed through as strings.
        /// </summary>
        string GetBiddingFileDownURL(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string stageType, string mode, string accessType, ref string lInfo);
        /// <summary>
        /// The ref message parameter is named tmpInfo here, but it sits in the same trailing
        /// position as lInfo in the other members.
        /// </summary>
        bool DeleteBiddingFileById(string userName, string accessToken, string password, string biddingFileId, ref string tmpInfo);

        /// <summary>
        /// pageSize comes before pageNo here, the reverse of the other paged queries. Passing them
        /// positionally in the usual order would swap the two values.
        /// </summary>
        List<TradingCenter> GetTradingCenter(string username, string accessToken, string password, string pageSize, string pageNo, out string totalCount, ref string lInfo);
        /// <summary>
        /// roleType and projectType filter the to-do list, and it is paged with pageNo before
        /// pageSize.
        /// </summary>
        List<TodoProjectInfo> GetMyTodoProjectList(string username, string accessToken, string password, string pageNo, string pageSize, string roleType,string projectType, out string totalCount, ref string lInfo);
        List<SupplierBidInfoProject> GetProjectBidRecordInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo);
        List<ApplyInfo> GetProjectApplyInfoList(string userName, string accessToken, string password,string stageId, ref string lInfo);
        ApplyInfo GetApplyInfoById(string userName, string accessToken, string password, string signUpId, ref string lInfo);

        /// <summary>
        /// 供应商报名审核操作
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">验证码</param>
        /// <param name="password">密码</param>
        /// <param name="signUpId">报名记录Id</param>
        /// <param name="auditStatus">审核状态 0未审核1审核通过2审核不通过</param>
        /// <param name="auditOption">审核意见</param>
        /// <param name="packids">包Id只适用项目报名</param>
        /// <param name="lInfo">日志</param>
        bool AuditApplyInfoById(string userName, string accessToken, string password, string signUpId, string auditStatus,
            string auditOption,string packids, ref string lInfo);
        /// <summary>
        /// Takes no access token. The bid-opening start date is returned as an out string alongside
        /// the supplier list.
        /// </summary>
        List<TBOpenBidSupplier> GetProjectOpenBidResult(string userName, string password, string stageId, out string openBidStartDate, ref string lInfo);

        /// <summary>
        /// Like the other stageId-based payment queries, this one takes no access token.
        /// </summary>
        List<BidDocPayInfo> GetProjectBidDocPayInfoList(string userName, string password, string stageId,ref string lInfo);

        BidDocPayInfo GetBidDocPayInfoByPayDocId(string userName, string password, string payDocId, ref string lInfo);

        List<SupplierEvaluationResult> GetWinningBiddingSupplierList(string userName, string accessToken, string password,
         string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo);

        /// <summary>
        /// Sends the chosen suppliers for the pack given by tenderNo, tenderNoNumber, packCode,
        /// stageType and stageId. It takes no access token.
        /// </summary>
        bool UploadConfirmWinningBidder(string userName, string password, string tenderNo, string tenderNoNumber,
            string packCode, string stageType, string stageId,List<SupplierInfo> supplierList, ref string lInfo);

        /// <summary>
        /// stepId selects the evaluation step within the stage given by stageId.
        /// </summary>
        List<SupplierEvaluationStep> GetProjectBidEvaluationResult(string userName, string password, string stageId, string stepId, ref string lInfo);
        bool ProjectArchive(string username, string accessToken, string password, string tenderNo, string tenderNoNumber,
            ref string lInfo);

        /// <summary>
        /// Lists archive file entries for a pack, identified by both project keys (tenderNo,
        /// tenderId) and pack keys (packId, packCode).
        /// </summary>
        List<ProjectArchiveFileInfo> GetProjectFileArchiveInfoList(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// id names the single file entry to archive within the pack given by the other keys.
        /// </summary>
        bool ArchiveProjectFile(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode,string id, string tenderNoNumber, ref string lInfo);
    }
}
