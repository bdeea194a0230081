using System.Collections.Generic;
using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.ExpertLibrary.Model;

namespace WELRITEC.ExpertLibraryService
{
    /// <summary>
    /// 专家库模块客户端接口
    /// </summary>
    public interface IExpertLibraryService
    {
        #region 1 获取专家列表及项目数量统计
        /// <summary>
        /// 获取专家列表及项目数量统计
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="extractFailApply"> 抽取失败申请</param>
        /// <param name="extractSuccessBidProject">抽取成功招标项目</param>
        /// <param name="extractSuccessApply">抽取成功申请</param>
        /// <param name="enablePrintingApply"> 可打印（回避表）申请</param>
        /// <param name="enablePrintingBidProject">可打印（回避表）招标项目</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool getExpertOverView(string userName,string accessToken,
            string password, string orgCode, ref string extractFailApply, ref string extractSuccessBidProject,
            ref string extractSuccessApply, ref string enablePrintingApply, ref string enablePrintingBidProject,ref string Info);
        #endregion

        #region 2专家申请相关操作
        /// <summary>
        /// 专家申请相关操作
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyID">申请的编号</param>
        /// <param name="methodType">操作方法</param>
        /// <param name="expertApplyInfo">专家申请信息集</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool expertApply(string userName,string accessToken, string password, string orgCode,string applyID,string methodType, string expertApplyInfo,ref string Info);

        #endregion

        #region 3 选择专业、场所获取专家人数
        /// <summary>
        /// 选择专业、场所获取专家人数
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="queryMajorCode">选择的的专家的专业代码</param>
        /// <param name="queryAreaCode">选择场所代码</param>
        /// <param name="Info">返回信息</param>
        /// <returns>返回符合专业、场所的专家</returns>
        string getExpertNumber(string userName, string accessToken,
            string password, string orgCode, string queryMajorCode, string queryAreaCode,ref string Info);
        #endregion

        #region 4 分页查询专家申请信息及项目明细列表
        /// <summary>
        /// 分页查询专家申请信息及项目明细列表
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="type">专家申请信息的类型</param>
        /// <param name="queryConditions">查询条件：同抽取失败数据集中queryConditions</param>
        /// <param name="queryStartTime">查询开始时间</param>
        /// <param name="queryEndTime">查询结束时间</param>
        /// <param name="pageNo">页码（默认为1）</param>
        /// <param name="pageSize">每页条数（默认30条）</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        ApplySituationProjectView getProjectInfoListByType(string userName,string accessToken,
            string password, string orgCode, string type, string queryConditions, string queryStartTime, string queryEndTime,
             string pageNo, string pageSize,ref string Info);
        #endregion

        #region 5 提交专家申请信息
        /// <summary>
        /// 提交专家申请信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyId">专家申请编号</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool submitApplyInfo(string userName, string accessToken,
            string password, string orgCode, string applyId, ref string Info);
        #endregion

        #region 6 查看专家申请详细信息
        /// <summary>
        /// 查看专家申请详细信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyId">专家申请编号</param>
        /// <param name="bidProjectInfo">招标项目信息</param>
        /// <param name="extractApplyInfo">专家抽取申请信息</param>
        /// <param name="extractConditionSettingList">抽取条件信息</param>
        /// <param name="avoidCompanySettingList">回避条件信息</param>
        /// <param name="auditstatusInfo">状态</param>
        /// <param name="Info">返回信息</param>
        /// <returns>查看专家申请详细信息</returns>
        bool getExpertApplyInfo(string userName, string accessToken,
            string password, string orgCode, string applyId,ref BidProjectInfo bidProjectInfo,ref ExtractApplyInfo extractApplyInfo, ref List<ExtractConditionSetting> extractConditionSettingList, ref List<AvoidCompanySetting> avoidCompanySettingList, ref AuditstatusInfo auditstatusInfo, ref string Info);
        #endregion

        #region 7 查看专家抽取详细信息
        /// <summary>
        /// 查看专家抽取详细信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyID">专家申请编号</param>
        /// <param name="extractProjectInfo">专家抽取项目信息</param>
        /// <param name="ExtractDetailsList">抽取的详细信息</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool getExtractDetails(string userName, string accessToken, 
            string password, string orgCode, string applyID, ref ExtractProjectInfo extractProjectInfo, ref List<ExtractDetails> ExtractDetailsList, ref string Info);

        #endregion

        #region 8 查看专家库专家抽取详细信息
        /// <summary>
        /// 查看专家库专家抽取详细信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyId">专家申请编号</param>
        /// <param name="isGetExpertData">是否可以获取数据</param>
        /// <param name="opinion">操作说明</param>
        /// <param name="extractExpertProjectInfo">抽取信息</param>
        /// <param name="extractExpertDetailsList">抽取专家信息</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool getExtractExpertData(string userName, string accessToken, 
            string password, string orgCode, string applyId, ref string isGetExpertData, ref string opinion,
            ref ExtractExpertProjectInfo extractExpertProjectInfo, ref List<ExtractExpertDetails> extractExpertDetailsList, ref string Info); 
        #endregion

        #region 9 申请开通专家服务
        /// <summary>
        /// 申请开通专家服务
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="orgName">机构名称</param>
        /// <param name="expertLibraryID">服务编号</param>
        /// <param name="serviceStartTime">专家服务开始时间</param>
        /// <param name="serviceEndTime">专家服务结束时间</param>
        /// <param name="contactInformation">联系方式</param>
        /// <param name="contacts">联系人</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool applyExpertLibraryService(string userName, string accessToken,
            string password, string orgCode, string orgName, string expertLibraryID, string serviceStartTime,
            string serviceEndTime, string contactInformation,string contacts, ref string Info);
        #endregion

        #region 10 查看专家服务状态
        /// <summary>
        /// 查看专家服务状态
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="expertLibraryID">服务编号</param>
        /// <param name="libraryServiceStatus">专家服务状态</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool getExpertLibraryServiceStatus(string userName, string accessToken, 
            string password, string orgCode, string expertLibraryID, ref LibraryServiceStatus libraryServiceStatus, ref string Info);
        #endregion

        #region 11 查看专家抽取条件

        /// <summary>
        /// 查看专家抽取条件
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyId">申请专家编号</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        ExtractConditionSetting getExpertExtractCondition(string userName, string accessToken,
      string password, string orgCode, string applyId,ref string Info);
        #endregion

        #region 12 项目中已抽取的项目数量
        /// <summary>
        /// 项目中已抽取的项目数量
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="projectNumber">项目数量</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool getExpertProjectNumber(string userName, 
            string accessToken,string password, ref string projectNumber, ref string Info);

        #endregion

        #region 13 查看设置抽取前提示状态信息

        /// <summary>
        /// 查看设置抽取前提示状态信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="tipsDays">提示天数</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool getExpertTipsDays(string userName, string accessToken,
            string password, string orgCode, ref string tipsDays, ref string Info);

        #endregion

        #region 14 查看专家抽取专家端
        /// <summary>
        /// Returns the list of expert terminals (venues) available to the organization, with a bool
        /// result and the message in Info like the other calls.
        /// </summary>
        bool getExpertTerminalData(string userName, string accessToken,
            string password, string orgCode, ref List<ExpertTerminal> ExpertTerminalList, ref string Info);
        #endregion

        #region 15 专家申请复核
        /// <summary>
        /// 专家申请复核
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">口令</param>
        /// <param name="orgCode">机构代码</param>
        /// <param name="applyId">申请Id</param>
        /// <param name="retractOpinion">撤回意见</param>
        /// <param name="Info">返回信息</param>
        /// <returns></returns>
        bool expertApplyRetract(string userName, string accessToken,
            string password, string orgCode, string applyId, ref string retractOpinion, ref string Info);
        #endregion

    }
}
