using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.GeneralFileService.Model;

namespace WELRITEC.GeneralFileService
{
    public interface IGeneralFileService
    {
        /// <summary>
        /// 通用文件变量信息（电子标书）
        /// </summary>
        Dictionary<string, string> GetGeneralFileVarInfo(string userName, string accessToken, string password, string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber, string generalFileType, string relationID, out string errorMessage);

        /// <summary>
        /// 通用项目信息（电子标书）
        /// </summary>
        Dictionary<string, string> GetCommonProjectInfos(string accessToken, string packCodes, string stageIds, string tenderNoNumber, string generalFileType, string relationID, out string errorMessage);

        /// <summary>
        /// 申请招标文件模板接口
        /// </summary>
        bool GetBiddingFileApply(string userName, string accessToken, string password, string tenderNo, string packCodes, string stageType, string stageIds, string accessType, out string biddingFileDownloadUrl, string tenderNoNumber, string generalFileType, out string errorMessage);

        /// <summary>
        /// 根据StageId获取标段供应商列表（电子标书变量）
        /// </summary>
        List<PackSupplierInfo> GetPackSupplierListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string accessType, string generalFileType, ref string errorMessage);

        /// <summary>
        /// 根据StageId获取标段报名费和代理费（电子标书变量）
        /// </summary>
        List<PackFeeNoticeInfo> GetPackFeeNoticeListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string accessType, string generalFileType, ref string errorMessage);

        /// <summary>
        /// 获取开标中标变量（通用文件）
        /// </summary>
        /// <param name="userName">当前登录用户名（*）</param>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="timeStamp">时间戳（*）</param>
        Dictionary<string, string> GetProcfileBizBytimeStamptenderId(string userName, string accessToken, string password, string tenderNoNumber, string timeStamp, out string errorMessage);

        /// <summary>
        /// 通用文件变量信息（非电子标书）
        /// </summary>
        Dictionary<string, string> GetGeneralFileVarInfo(string accessToken, string tenderNoNumber, out string errorMessage);

        #region 中标候选人公示

        /// <summary>
        /// 获取中标候选人绑定的变量的值（通用文件）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="timeStamp">时间戳（*）</param>
        Dictionary<string, string> GetCandidateBulletinBizByTimeStamp(string accessToken, string tenderNoNumber, string timeStamp, out string errorMessage);

        /// <summary>
        /// 根据StageID获取包供应商列表
        /// </summary>
        List<PackSupplierInfo> GetPackSupplierListByStageID(string accessToken, string tenderNoNumber, string stageIds, ref string errorMessage);

        /// <summary>
        /// 申请中标候选人公示文件（需要PDF工具支持）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段ids（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="fileRelationId">文件关联ID,类似中标候选人公示ID，投标报名通知书，文件下载地址中没有直接返回ID</param>
        bool GetApplyCandidateBulletin(string accessToken, string stageIds, string tenderNoNumber, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认中标候选人公示完成
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageIds">标段的ids（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="fileRelationId">文件关联ID</param>
        /// <param name="processToolInitDto">单点登录初始化基础信息</param>
        bool GetConfirmCandidateBulletinComplete(string accessToken,  string tenderNo, string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus, string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取中标候选人公示下载地址
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段的ids（*）</param>
        string GetCandidateBulletinFileApply(string accessToken, string stageIds, out string errorMessage);
        #endregion

        #region 中标公示

        /// <summary>
        /// 学习中心工具获取招标人的中标结果
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolCandidateBulletinByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);

        /// <summary>
        /// 获取中标结果公告绑定的变量的值（通用文件）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="timeStamp">时间戳（*）</param>
        Dictionary<string, string> GetResultBulletinBizByTimeStamp(string accessToken, string tenderNoNumber, string timeStamp, out string errorMessage);

        /// <summary>
        /// 申请中标结果公告文件（需要PDF工具支持）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段ids（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="fileRelationId">文件关联ID,类似中标候选人公示ID，投标报名通知书，文件下载地址中没有直接返回ID</param>
        bool GetApplyWinBidResultBulletin(string accessToken, string stageIds, string tenderNoNumber, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认中标情况公示完成
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageIds">标段的ids（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="fileRelationId">文件关联ID</param>
        /// <param name="processToolInitDto">单点登录初始化基础信息</param>
        bool GetConfirmResultBulletinComplete(string accessToken, string tenderNo, string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus, string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取中标结果公告文件下载地址
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段的ids（number,string）（*）</param>
        string GetWinBidResultBulletinFileApply(string accessToken, string stageIds, out string errorMessage);

        /// <summary>
        /// 学习中心工具获取中标人中标结果
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolResultBulletinByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);
        #endregion

        #region 中标通知书

        /// <summary>
        /// 申请中标通知书(电子标书需要先提交PDF支持，非电子标书需要先提交word支持)
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageId">标段ids（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="noticeType">通知书类型(无='';中标='zhongbiao';流标='liubiao';废标='feibiao')（*）</param>
        /// <param name="noticeId">通知书类型ID（*）</param>
        /// <param name="fileRelationId">文件关联ID（*）,文件下载地址中没有返回ID</param>
        bool GetApplyResultNotice(string accessToken, string stageId, string tenderNoNumber, string noticeType, string noticeId, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认中标通知书完成
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageId">标段的ids（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="noticeType">通知书类型（*）</param>
        /// <param name="noticeId">通知书ID（*）</param>
        /// <param name="fileRelationId">文件关联ID</param>
        /// <param name="processToolInitDto">单点登录初始化基础信息</param>
        bool GetConfirmResultNoticeComplete(string accessToken, string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName, string noticeType, string noticeId, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取中标通知书下载地址
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageId">标段的ids（*）</param>
        /// <param name="noticeType">通知书类型(无='';中标='zhongbiao';流标='liubiao';废标='feibiao')（*）</param>
        /// <param name="noticeId">通知书类型ID（*）</param>
        string GetResultNoticeFileApply(string accessToken, string stageId, string noticeType, string noticeId, out string errorMessage);

        /// <summary>
        /// 学习中心工具获取中标通知书
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolResultNoticeByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);
        #endregion

        #region 招标(预审)文件澄清发放
        /// <summary>
        /// 申请招标(预审)文件澄清发放(电子标书需要先提交PDF支持，非电子标书需要先提交word支持)
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageId">标段ID（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="noticeType">文件类型（*）</param>
        /// <param name="fileRelationId">文件关联ID（*）,文件下载地址中没有返回ID</param>
        bool GetApplyZsNotice(string accessToken, string stageId, string tenderNoNumber, string noticeType, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认招标(预审)文件澄清发放完成
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageId">标段ID（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="noticeType">文件类型（*）</param>
        /// <param name="fileRelationId">文件关联ID</param>
        /// <param name="processToolInitDto">单点登录初始化基础信息</param>
        bool GetConfirmZsNoticeComplete(string accessToken, string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName, string noticeType, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取招标(预审)文件澄清发放下载地址
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageId">标段ID（*）</param>
        /// <param name="noticeType">文件类型（*）</param>
        string GetZsNoticeFileApply(string accessToken, string stageId, string noticeType, out string errorMessage);

        /// <summary>
        /// 根据StageID获取标段资格预审申请人列表
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageId">标段ID（*）</param>
        List<PackSupplierInfo> GetPrequalificationPackSupplierListByStageID(string accessToken, string tenderNoNumber, string stageId, ref string errorMessage);

        /// <summary>
        /// 学习中心工具获取招标(预审)文件澄清发放Dto
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolZsNoticeByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);
        #endregion

        #region 招标公告

        /// <summary>
        /// 根据ID查询文件拟稿审批信息
        /// </summary>
        Dictionary<string, string> QueryAllBulletinInfo(string accessToken, string bulletinId, out QueryAllBulletinInfoVo allBulletinInfo, ref string errorMessage);


        /// <summary>
        /// 获取招标公告绑定的变量的值（通用文件）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="timeStamp">时间戳（*）</param>
        Dictionary<string, string> GetBulletinBizByParams(string accessToken, string timeStamp, string tenderNoNumber, ref string errorMessage);

        /// <summary>
        /// 申请招标公告文件（需要PDF工具支持）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段ids（*）</param>
        /// <param name="fileRelationId">文件关联ID,类似中标候选人公示ID，投标报名通知书，文件下载地址中没有直接返回ID</param>
        bool GetApplyBulletin(string accessToken, string tenderNoNumber, string stageIds, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认招标公告完成
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageIds">标段的ids（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="fileRelationId">文件关联Id（*）</param>
        /// <param name="processToolInit">单点登录初始化基础信息</param>
        bool GetConfirmBulletinComplete(string accessToken, string tenderNo, string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus, string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInit, out string errorMessage);

        /// <summary>
        /// 获取招标公告下载地址
        /// </summary>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="stageIds">标段的ids（number,string）（*）</param>
        string GetBulletinFileApply(string accessToken, string stageIds, out string errorMessage);

        /// <summary>
        /// 根据配置类型判断系统是否启用某功能
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="configType">配置类型（*）</param>
        bool GetSystemConfigValueByConfigType(string accessToken, string configType, ref string errorMessage);

        /// <summary>
        /// 学习中心工具获取招标人的招标公告
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolbulletinByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);
        /// <summary>
        /// This member takes only the token and reports back through a single out string, with no
        /// errorMessage parameter, unlike the members around it. Because the value is out, the
        /// implementation must assign it on every normal return, and the caller may pass an unset
        /// variable. It sits inside the tender notice region, but it takes no tender, stage or
        /// notice argument, so nothing in its signature ties it to that document type. Whatever the
        /// bool result and the out string carry is the caller's only signal from this call.
        /// </summary>
        bool RefreshAccessToken(string accessToken, out string lInfo);
        #endregion

        #region 招标邀请书

        /// <summary>
        /// 根据ID查询文件拟稿审批信息
        /// </summary>
        Dictionary<string, string> QueryAllInvitationInfo(string accessToken, string invitationId, out QueryAllBulletinInfoVo allBulletinRuleInfo, ref string errorMessage);

        /// <summary>
        /// 获取招标邀请书绑定的变量的值
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="timeStamp">时间戳（*）</param>
        Dictionary<string, string> GetInvitationBizByTimeStamp(string accessToken, string timeStamp, string tenderNoNumber, ref string errorMessage);

        /// <summary>
        /// 申请招标邀请书文件（需要PDF工具支持）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段ids（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="fileRelationId">文件关联ID,类似中标候选人公示ID，投标报名通知书，文件下载地址中没有直接返回ID</param>
        bool GetApplyInvitation(string accessToken, string tenderNoNumber, string stageIds, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认招标邀请书完成
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageId">标段的ids（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="fileRelationId">文件关联ID</param>
        /// <param name="processToolInitDto">单点登录初始化基础信息</param>
        bool GetConfirmInvitationComplete(string accessToken, string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取招标邀请书下载地址
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="stageIds">标段的ids（*）</param>
        string GetInvitationFileApply(string accessToken, string stageIds, out string errorMessage);

        /// <summary>
        /// 学习中心工具获取招标人的招标邀请书
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolInvitationByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);
        #endregion

        #region 变更公告

        /// <summary>
        /// 招标人获取变更公告信息
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="changeBulletinId">变更公告ID（*）</param>
        Dictionary<string, string> GetChangeBulletinInfoOfBiddingManager(string accessToken, string changeBulletinId, ref string errorMessage);

        /// <summary>
        /// 获取变更公告绑定的变量的值（通用文件）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        Dictionary<string, string> GetChangeBulletinBizByTimeStamp(string accessToken, string timeStamp, string tenderNoNumber, ref string errorMessage);

        /// <summary>
        /// 申请变更公告文件（需要PDF工具支持）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="changeBulletinId">变更公告id（*）</param>
        /// <param name="fileRelationId">文件关联ID,类似中标候选人公示ID，投标报名通知书，文件下载地址中没有直接返回ID</param>
        bool GetApplyChangeBulletin(string accessToken, string changeBulletinId, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认变更公告完成
        /// </summary>
        bool GetConfirmChangeBulletinComplete(string accessToken, string changeBulletinId, string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取变更公告下载地址（调用方法前需要先调用申请变更公告）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="changeBulletinId">变更公告id（*）</param>
        string GetChangeBulletinFileApply(string accessToken, string changeBulletinId, out string errorMessage);

        /// <summary>
        /// 学习中心工具获取招标人的变更公告
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolChangeBulletinByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);

        #endregion

        #region 澄清公告
        /// <summary>
        /// 获取投标人获取澄清公告信息
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="clarificationId">澄清公告ID（*）</param>
        Dictionary<string, string> GetAllClarificationInfo(string accessToken, string clarificationId, ref string errorMessage);

        /// <summary>
        /// 获取澄清公告绑定的变量的值（通用文件）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="timeStamp">时间戳（*）</param>
        Dictionary<string, string> GetClarificationBizByTimeStamp(string accessToken, string timeStamp, string tenderNoNumber, ref string errorMessage);

        /// <summary>
        /// 申请澄清公告文件（需要PDF或Word工具支持）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="clarificationId">澄清公告id（*）</param>
        /// <param name="fileRelationId">文件关联ID,类似中标候选人公示ID，投标报名通知书，文件下载地址中没有直接返回ID</param>
        bool GetApplyAddendumClarification(string accessToken, string clarificationId, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认澄清公告完成
        /// </summary>
        /// <param name="tenderNo">项目代码（*）</param>
        /// <param name="tenderNoNumber">项目编号（*）</param>
        /// <param name="stageType">标段类型（*）</param>
        /// <param name="stageId">标段的ids（*）</param>
        /// <param name="mode">预览模式（*）</param>
        /// <param name="useStatus">文件是否可用（*）</param>
        /// <param name="sourceFileName">预览文件名（*）</param>
        /// <param name="processToolInitDto">单点登录初始化基础信息</param>
        bool GetConfirmAddendumClarificationComplete(string accessToken, string clarificationId, string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage);

        /// <summary>
        /// 获取澄清公告下载地址（调用方法前需要先调用申请澄清公告）
        /// </summary>
        /// <param name="accessToken">身份识别码（*）</param>
        /// <param name="clarificationId">澄清公告id（*）</param>
        string GetClarificationFileApply(string accessToken, string clarificationId, out string errorMessage);

        /// <summary>
        /// 学习中心工具获取常规澄清公告（区分招标和投标）
        /// </summary>
        /// <param name="fileQualificationType">文件限定类型（normal-电子招投标,xuanshangWinner-悬赏领标中标人）</param>
        /// <param name="tenderNoNumber">工程编号</param>
        /// <param name="pageNo">查询起始页码</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="accessToken">身份识别码</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        List<ApproverInfo> GetToolClarificationByUserId(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage);
        #endregion

        #region 合同文件

        /// <summary>
        /// 申请合同文件（需要PDF或Word工具支持）
        /// </summary>
        bool GetApplyContractFile(string accessToken, string tenderNoNumber, string stageIds, out string fileRelationId, out string errorMessage);

        /// <summary>
        /// 确认合同文件（需要PDF或Word工具支持）
        /// </summary>
        bool GetConfirmContractComplete(string accessToken, string relationID, string tenderNo, string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus, string sourceFileName, string fileRelationId, out string errorMessage);

        /// <summary>
        /// 获取模板库列表
        /// </summary>
        List<GetTemplateLibraryListVo> GetTemplateLibraryList(string accessToken, string professionalCode, string templateType, int pageNo, int pageSize, out string totalCount, ref string errorMessage);

        /// <summary>
        /// 根据包ID列表获取标段
        /// </summary>
        List<PackDetailInfo> GetMattersByPackIds(string accessToken, string packNos, string stageIds, string tenderNumber, ref string errorMessage);

        /// <summary>
        /// 根据合同包Id集合获取信息
        /// </summary>
        List<PackDetailInfo> GetMattersByContractIds(string accessToken, string packNos, string stageIds, string tenderNumber, string relationId, string generalFileType, ref string errorMessage);

        /// <summary>
        /// Unlike the other lookups in this region, this one takes a single stageId rather than a
        /// list of stage ids, and it returns one BidOpeningDetailInfo object instead of a list or a
        /// dictionary. Its errorMessage is ref, so under C# rules the caller must assign the
        /// variable before the call. A caller should read both the returned object and errorMessage
        /// to tell a failed lookup from a successful one.
        /// </summary>
        BidOpeningDetailInfo GetBidOpeningInfo(string accessToken, string stageId, ref string errorMessage);
        #endregion        
    }
}
