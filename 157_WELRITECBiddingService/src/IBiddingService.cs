using System;
using System.Collections.Generic;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BiddingService.Model;

namespace WELRITEC.BiddingService
{
    /// <summary>
    /// 招投标服务
    /// </summary>
    public interface IBiddingService
    {
        /// <summary>
        /// 创建招标项目 赋值URL，赋值Dictionary 用于写变量值文件
        /// </summary>
        Dictionary<string, string> GetTenderProjectVarInfo(string userName, string accessToken, string password,
            string tenderNo,string packCodes, string stageType, string stageIds,string tenderNoNumber, string currentAppID,out string errorMessage);

        /// <summary>
        /// 获取招标项目程序包业务对象
        /// </summary>
        Dictionary<string, string> GetProcfileBizBytimeStamptenderId(string userName, string accessToken, string password,
                   string tenderNoNumber, string timeStamp, out string errorMessage);

        /// <summary>
        /// 招标文件下载
        /// </summary>
        bool GetBiddingFileApply(string userName, string accessToken, string password,
            string tenderNo, string packCodes, string stageType, string stageIds, string accessType, out string biddingFileDownloadUrl,string tenderNoNumber, out string errorMessage);

        /// <summary>
        /// 提交招标文件申请
        /// </summary>
        bool SubmitBiddingFileApply(string userName, string accessToken, string password, 
            string tenderNo, string packCodes, string stageType, string stageIds, string mode, string tenderNoNumber,
            out string fileRelationId, out string biddingFileChangedTime, out string errorMessage);

        /// <summary>
        /// 获取模板列表
        /// </summary>
        List<TemplateInfo> GetTemplateListByTypeOrName(string userName, string accessToken, string password, 
            string templateTypeCode, string templateNameLike, int pageNo, int pageSize, string professionalType,
            out string totalCount, ref string errorMessage);
        /// <summary>
        /// 新增及版本变更审批通过更新
        /// </summary>
        bool SubmitTemplateFileApply(string userName, string accessToken, string password, string templateId, string versionNumber, string operation, string remark, out string errorMessage);

        /// <summary>
        /// 申请删除审批通过删除
        /// </summary>
        bool SubmitTemplateFileDeleteApply(string userName, string accessToken, string password, string templateId, string versionNumber, string remark, out string errorMessage);

        /// <summary>
        /// 获取敏感词
        /// </summary>
        List<string> GetSensitiveWords(string userName, string accessToken,
                    string password, ref string errorMessage);

        /// <summary>
        /// 获取模板列表
        /// </summary>
        List<TemplateInfo> GetTemplateListByTypeOrName(string accessToken,
            getTemplateLibraryListDto _getTemplateLibraryListDto,
            out string totalCount, ref string errorMessage);

        /// <summary>
        /// 模板库执行结果确认 流程
        /// </summary>
        bool ConfirmTmplateLibraryResultComplete(string accessToken, string templateId,string sourceFileName, string fileRelationId, processToolInitDto processToolInfo, out string errorMessage);

        /// <summary>
        /// 提交模板打回请求
        /// </summary>
        bool ModifyTemplateStateById(string accessToken, modifyTemplateStateByIdDto _modifyTemplateStateByIdDto, out string errorMessage);

        /// <summary>
        /// 删除模板申请
        /// </summary>
        bool SubmitTemplateFileDeleteApply(string accessToken, string templateId, out string errorMessage);

        /// <summary>
        /// 获取系统出参 SelectSystemConfigValue By ConfigType
        /// </summary>
        bool GetSystemConfigValueByConfigTypeForTemplateLib(string accessToken, ref string errorMessage);

        /// <summary>
        /// 模板素材库候选人以及审批流程key
        /// </summary>
        List<ApproverInfo> GetToolTemplateLibraryByUserIdForTemplateLib(string accessToken,
            out string totalCount, out string processDefinitionKey, ref string errorMessage);

        /// <summary>
        /// 合同文件下载
        /// </summary>
        bool getContractFileDownApply(string userName, string accessToken, string password,
            string tenderNo, string tenderNoNumber, string packCodes, string stageType,
            out string contractDownLoadUrl, out string errorMessage);

        /// <summary>
        /// 下载合同程序包
        /// </summary>
        bool getContractBidFileDownApply(string userName, string accessToken, string password,
            string tenderNo, string tenderNoNumber, string packCodes, string stageType, string stageIds,
            out string contractDownLoadUrl, out string errorMessage);

        /// <summary>
        /// 提交合同文件审批
        /// </summary>
        bool submitContractFileApply(string userName, string accessToken, string password,
            string tenderNo, string tenderNoNumber, string packCodes, string stageIds, string mode, out string errorMessage);


        /// <summary>
        ///  更新缓存AccessToken
        /// </summary>
        bool RefreshAccessToken(string accessToken, out string lInfo);

        /// <summary>
        /// 结束调度前回调 招标
        /// </summary>
        bool GetConfirmTenderProcfileComplete(string accessToken, ConfirmTenderProcfileCompleteDto confirmTenderProcfileCompleteDto, out string errorMessage);

        /// <summary>
        /// 查询公告列表(招标公告及单位公告)
        /// </summary>
        Dictionary<string, string> QueryAllBulletinInfo(string accessToken, string bulletinId,
            out QueryAllBulletinInfoVo allBulletinInfoVo, ref string errorMessage);

        /// <summary>
        /// 查询所有邀请(询价及邀请)
        /// </summary>
        Dictionary<string, string> QueryAllInvitationInfo(string accessToken, string invitationId,
            out QueryAllBulletinInfoVo allBulletinInfoVo, ref string errorMessage);

        /// <summary>
        /// 获取澄清文件业务对象变量信息
        /// </summary>
        Dictionary<string, string> GetClarificationBizByTimeStamp(string accessToken, string tenderNoNumber,
            string timeStamp, ref string errorMessage);

        /// <summary>
        /// 澄清文件下载
        /// </summary>
        String GetClarificationProcfileFileApply(string accessToken, string clarificationId, ref string errorMessage);

        /// <summary>
        /// 根据澄清记录ID获取公告基本信息
        /// </summary>
        Dictionary<string, string> QueryClarificationAllBulletinInfo(string accessToken, string clarificationId,
            out QueryAllBulletinInfoVo allBulletinInfo, ref string errorMessage);

        /// <summary>
        /// 根据澄清记录ID获取邀请基本信息
        /// </summary>
        Dictionary<string, string> QueryClarificationAllInvitationInfo(string accessToken, string clarificationId,
            out QueryAllBulletinInfoVo allBulletinInfo, ref string errorMessage);

        /// <summary>
        /// 澄清文件提交
        /// </summary>
        bool SubmitClarificationProcfileApply(string accessToken, string clarificationId, out string fileRelationId,
            out string biddingFileChangedTime, ref string errorMessage);

        /// <summary>
        /// 确认澄清文件完成接口
        /// </summary>
        bool GetConfirmClarificationProcfileComplete(string accessToken, string clarificationId, string tenderNo,
            string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName,
            string biddingFileChangedTime, string fileRelationId, ref string errorMessage);

        /// <summary>
        /// 开始调度获取人员信息
        /// </summary>
        List<ApproverInfo> GetToolUserDepartByUserIdsRoleIds(string accessToken, string fileQualificationType, string tenderNoNumber, int pageNo, int pageSize,
             out string totalCount, out string processDefinitionKey,ref string errorMessage);

        /// <summary>
        /// 根据配置类型获取系统配置数据
        /// </summary>
        string GetSystemConfigValueByConfigType(string accessToken, string configType, ref string errorMessage);

        /// <summary>
        /// 根据标包编号获取标包信息
        /// </summary>
        List<PackDetailInfo> GetMattersByPackIds(string accessToken, string packNos, string stageIds, string tenderNumber,
            ref string errorMessage);

        /// <summary>
        /// 根据标包code及stageIds从系统获取标包资格列表 湖南批量新增用
        /// </summary>
        List<PackEvalFactors> GetBidderQualificationListByPackCodesAndStageIds(string accessToken,
            string tenderNoNumber, string packCodes, string stageType, string stageIds, out string errorMessage);

        /// <summary>
        /// 获取智能文件评审项集合
        /// </summary>
        PrjIntelligentEvalFactors QueryEvalList(string accessToken, string tenderNoNumber, string packCodes, string packIds,
            string stageType, string stageIds, ref string errorMessage);
    }
}
