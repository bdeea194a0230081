using WELRITEC.ProjectService.Model;
using System.Collections.Generic;

namespace WELRITEC.ProjectService
{
    /// <summary>
    /// Each call takes the account, dynamic token and password, and hands back its log or error
    /// text through the trailing ref string. Because it is ref, that argument must be assigned
    /// before the call. Parameter order differs between methods: GetProjectInfoByCode takes
    /// tenderNo before the credentials, and GetPackDetailsByStageids puts tenderNoNumber after
    /// stageIds. Every parameter is a string, so arguments passed in the wrong order still compile
    /// and silently send the wrong values; named arguments avoid this.
    /// </summary>
    public partial interface IProjectService
    {
        /// <summary>
        /// 根据阶段id获取分标（用于投标人规范化）  20151205修改
        /// </summary>
        List<PackInfo> GetPackListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string accessType, ref string errorMessage);

        /// <summary>
        /// 根据条件获取工程类招标项目列表
        /// </summary>
        /// <param name="username">账户</param>
        /// <param name="accessToken">动态令牌</param>
        /// <param name="password">密码</param>
        /// <param name="fromDate">查找：时间段开始时间</param>
        /// <param name="toDate">查找：时间段结束时间</param>
        /// <param name="keyword">查找：项目名或编号或四证编码</param>
        /// <param name="startNumber">起始行数</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="lInfo">event log 日志</param>
        /// <returns>项目列表</returns>
        List<TenderProject> GetMyProjectList(string username, string accessToken, string password, string fromDate, string toDate, string keyword, string startNumber, string pageSize, ref string lInfo);


        /// <summary>
        /// 根据编码查询项目详情
        /// </summary>
        /// <param name="tenderNo">项目编码</param>
        /// <param name="stageType">阶段类型merge资格预审预登记、merge合并标书、qualificationDoc资格预审文件、bidDoc招标文件、prebidDoc预登记文件、all最新阶段</param>
        /// <param name="userName">当前登录账户</param>
        /// <param name="accessToken">动态令牌</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo">event log 日志</param>
        /// <returns>项目详情信息</returns>
        TenderProjectPacks GetProjectInfoByCode(string tenderNo, string tenderNoNumber, string stageType, string userName, string accessToken, string password, ref string lInfo);


        /// <summary>
        /// 获取每个分标对应的价格信息列表
        /// </summary>
        /// <param name="userName">登录账户</param>
        /// <param name="accessToken">动态令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">招标项目编号</param>
        /// <param name="tenderNoNumber">招标项目编码尾数</param>
        /// <param name="packCode">按分标编号查询(0与空都代表全部)，多个分标用逗号隔开，参数位置有要求</param>
        /// <param name="stageId">按阶段查询(0与空都代表全部)，多个阶段用逗号隔开，参数位置有要求</param>
        /// <param name="lInfo">日志</param>
        /// <returns>价格信息列表</returns>
        List<SubjectInfosWithPackCode> GetBidSubjectInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo);

        /// <summary>
        /// 供应商已成交/中标的项目（请求人：供应商  2016-4-27 增加IsOpenBid：投标人是否需要参与开标（0：否，1：是））
        /// </summary>
        /// <param name="username">账户</param>
        /// <param name="accessToken">动态令牌</param>
        /// <param name="password">密码</param>
        /// <param name="startTime">成交时间-起始值</param>
        /// <param name="endTime">成交时间-终止值（为空时，按当前时间）</param>
        /// <param name="lInfo">event log 日志</param>
        /// <returns>已成交符合条件的项目集合</returns>
        List<BidOpeningTenderInfo> GetSupplierBidOpeningProjectList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo);

        /// <summary>
        /// 根据stageids获取需要数字认证的信息 20160308
        /// </summary>
        List<PackDetailInfo> GetPackDetailsByStageids(string username, string accessToken, string password, string tenderNo, string packCodes, string stageIds, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 归档标前文件 2016-6-29
        /// </summary>
        bool ProjectArchive(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 归档标前文件--手动操作：投标文件制作工具同步历史归档数据 2016-6-30
        /// </summary>
        ProjectArchiveFileInfo GetProjectFileArchiveInfoList(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 归档标前文件--手动操作：客户端用户领取历史归档数据达到下次不在归档这个标书的目的 2016-6-30
        /// </summary>
        /// <param name="id">文件ID，多个id用逗号分开</param>
        bool ArchiveProjectFile(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string id, string tenderNoNumber, ref string lInfo);
}
}
