using WELRITEC.BidOpeningService.Model;
using System.Collections.Generic;

namespace WELRITEC.BidOpeningService
{
    /// <summary>
    /// 开标服务接口
    /// </summary>
    public partial interface IBidOpeningService
    {
        /// <summary>
        /// 获取开标结果
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">项目主键</param>
        /// <param name="stageId">阶段主键</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<BidOpeningResultInfo> GetBidOpeningResultInfo(string accessToken, string tenderId, string stageId, ref string errorMessage);

        /// <summary>
        /// 获取特家库抽取相关的附件Zip
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns>特家库抽取相关的附件地址列表</returns>
        List<string> GetEvaluationFiles(string accessToken, string stageId, ref string errorMessage);

        /// <summary>
        /// 获取开标详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="openStageType"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidOpeningDetailInfo GetBidOpeningDetailInfo(string accessToken, string openStageType, string stageId, ref string errorMessage);

        /// <summary>
        /// 查询开标确认结果
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="openStageType"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<QueryBidOpeningResultOfConfirmSupplierVo> GetConfirmBidOpeningResultInfo(string accessToken, string openStageType, string stageId, ref string errorMessage);

        /// <summary>
        ///  在指定包组中查询采购代表列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packId">包组主键</param>
        /// <param name="pageNo">页数 从1开始 0表示不做分页</param>       
        /// <param name="pageSize">每页记录数</param>                    
        /// <param name="totalCount">输出参数 总数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<QueryRepresentsByPackIdVo> QueryRepresentsByPackId(string accessToken, string packId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);



        /// <summary>
        /// 在指定包组中删除采购代表信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="representId">采购代表主键</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteRepresentInfoBypackIdAndRepresentId(string accessToken, string representId, ref string errorMessage);
 
        /// <summary>
        /// 采购代表分页列表查询
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">阶段自增id</param>
        /// <param name="name">采购代表名称 可选参数 默认值null</param>
        /// <param name="workCompany">所属单位 可选参数 默认值null</param>
        /// <param name="technicalTitle">职称 可选参数 默认为null 00-中级 01-高级 02-正高级</param>
        /// <param name="pageNo">开始页码 必选参数 默认值：1</param>
        /// <param name="pageSize">每页记录数 必选参数 默认值：10</param>
        /// <param name="totalNumber">返回总记录数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<BidtIntensiveevalTenderRepresentEntityVo> QueryRepresentsPages(string accessToken, string stageId, string name, string workCompany, string technicalTitle, int pageNo, int pageSize, out string totalNumber, ref string errorMessage);

        /// <summary>
        /// 保存或者更新采购代表信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="representEntityList">采购代表列表</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>保存或者更新采购代表结果</returns>
        bool SaveOrUpdateRepresentInfo(string accessToken, List<BidtIntensiveevalTenderRepresentEntityDto> representEntityList, ref string errorMessage);

        /// <summary>
        /// 查询评标委员的抽取情况 用来判断是否需要重新抽取专家
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns>disabled 禁用；idel 空闲；init 初始化；fail 失败；success 成功；timeout 超时 执行中exec</returns>
        bool QueryJuryStatusByStageId(string accessToken, string stageId, out string judgesStatus, ref string errorMessage);

        /// <summary>
        /// 评标委员详细信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QueryJuryInformationByIdVo QueryJuryInformationById(string accessToken, string stageId, ref string errorMessage);

        /// <summary>
        /// 根据juryId查询抽取结果  -- 评标委员抽取情况
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">阶段标识</param>
        /// <param name="pageNo">页数 从1开始 0表示不作分页</param>       
        /// <param name="pageSize">每页记录数</param>            
        /// <param name="totalNumber">返回总记录数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<BidtIntensiveevalTenderIntensiveevalExpertEntityVo> QueryExtractResultListByJuryId(string accessToken, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage);

        /// <summary>
        /// 根据业务标识查询评标委员的其他文件附件信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bizId"></param>
        /// <param name="fileType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<Attachments> GetFileDetail(string accessToken, string bizId, string fileType, ref string errorMessage);

        /// <summary>
        /// 分批次查询抽取计划列表（包）
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="groupId">批次主键</param>
        /// <param name="stageId">阶段标识</param>
        /// <param name="pageNo">页数 从1开始 0表示不做分页</param>       
        /// <param name="pageSize">每页记录数</param>            
        /// <param name="totalNumber">返回总记录数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<QueryPlanListByBatchNumberPagesVo> QueryPlanListByBatchNumberPages(string accessToken,string groupId, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage);

        /// <summary>
        ///  查询专家抽取条件
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">标段标识</param>
        /// <param name="pageNo">开始页码 必选参数</param>
        /// <param name="pageSize">每页记录数 必选参数</param>
        /// <param name="totalNumber">返回总记录数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ExtractConditionEntityVo> QueryExtractConditionBybatchNumber(string accessToken, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage);


        /// <summary>
        /// 根据juryId查询回避公司  -- 专家抽取情况
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">阶段标识</param>
        /// <param name="pageNo">页数 从1开始 0表示不作分页</param>       
        /// <param name="pageSize">每页记录数</param>            
        /// <param name="totalNumber">返回总记录数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<AvoidCompanEntityVo> QueryExtractCompanyListByJuryId(string accessToken, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage);


        /// <summary>
        /// 根据配置类型 查询系统配置
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="configType">配置类型 00-正常抽取专家提前时长 01-标书标分析节点时长 02-第一次开标节点前提前时长 03-第二次开标节点前提前时长</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<CommonToolsSystemConfigListVo> GetSystemConfigByConfigType(string accessToken, string configType, ref string errorMessage);


        /// <summary>
        /// 查询抽取专家信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">阶段标识</param>
        /// <param name="pageNo">开始页码必选参数</param>
        /// <param name="pageSize">每页记录数 必选参数</param>      
        /// <param name="totalCount">返回总记录数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<QueryExpertListByStageIdVo> QueryExpertListByStageId(string accessToken, string stageId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);


        /// <summary>
        /// 抽取评标专家
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">项目标识</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="packId">包组标识</param>
        /// <param name="stageId">标段标识</param>
        /// <param name="errorMessage"></param>
        /// <returns>true  抽取成功 false:抽取失败</returns>
        bool GetResultsOfExtractingExpert(string accessToken, string tenderId, string stageType, string packId, string stageId, ref string errorMessage);

        /// <summary>
        /// 删除专家
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="expertPackId">专家列表主键</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteExpertInfo(string accessToken, string expertPackId, ref string errorMessage);

        /// <summary>
        /// 保存或者更新专家信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="expertInfo">专家信息</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveExpertInfo(string accessToken, QueryExpertListByStageIdVo expertInfo, ref string errorMessage);


        /// <summary>
        /// 回避设置接口
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">判断设置人数是多少--取当前包的设置(待抽取\待加入)专家的数目</param>
        /// <param name="useStatus">使用状态 0禁用 1启用</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool UpdateExpertUseStatus(string accessToken, string stageId, string useStatus, ref string errorMessage);
 

        /// <summary>
        /// 根据开标阶段分页获取招标包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderPackagePagesDto"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListOpeningTenderPackagePagesVo> listOpeningTenderPackagePages(string accessToken
            , ListOpeningTenderPackagePagesDto tenderPackagePagesDto
            , out string totalCount, ref string errorMessage);

        /// <summary>
        /// 统计有效投标人数量及大于等于3家投标人的标段数量
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidDocumentDecryptionMethod">开标方式 0手工解密，1系统解密</param>
        /// <param name="openBidStartTime">开标时间</param>
        /// <param name="openStageType">开标次数类型 00-第一次开标 01-第二次开标</param>
        /// <param name="stageIds">子阶段标识，多个以逗号分隔</param>
        /// <param name="validBidderNumber">有效投标人数量</param>
        /// <param name="discontentThreeBidderPackageNumber">大于等于3家投标人的标段数量</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns> 
        bool GetValidBidderSumNumberByStageIds(string accessToken
            , string bidDocumentDecryptionMethod
            , string openBidStartTime
            , string openStageType
            , string stageIds
            , out int validBidderNumber
            , out int discontentThreeBidderPackageNumber
            , ref string errorMessage);

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="serverTime">服务器时间 返回数据累类型为日期格式2019-08-12 13:11:34 根据各个人使用都为0:00:00 23:59:59</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>获取服务器时间是否成功</returns>
        bool GetServerTime(string accessToken, out string serverTime, ref string errorMessage);


        /// <summary>
        /// 获取全部未开标且大于等于3家投标人的标段
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidDocumentDecryptionMethod">开标方式 0手工解密，1系统解密</param>
        /// <param name="openBidStartTime">开标时间 必须带时间yyyy-MM-dd HH:mm:ss</param>
        /// <param name="openStageType">开标次数类型 00-第一次开标 01-第二次开标</param>
        /// <param name="stageIds">标段批次以逗号分隔</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        GetNotOpeningAndSatisfyThreeBidderStageIdsVo GetNotOpeningAndSatisfyThreeBidderStageIds(string accessToken
             , string bidDocumentDecryptionMethod
             , string openBidStartTime
             , string openStageType
             , string stageIds
             , ref string errorMessage);


        /// <summary>
        /// 分页获取未开标且大于等于3家投标人的标段信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="isStartOpeningDecryptStatus"> 是否能启动开标状态  true: 可以能启动开标  false:不可以启动开标 为null表示页面url不带isStartOpeningDecryptStatus参数值,如果为空返回全部</param>
        /// <param name="bidDocumentDecryptionMethod">开标方式 0手工解密，1系统解密</param>
        /// <param name="openBidStartTime">开标时间</param>
        /// <param name="openStageType">开标次数类型 00-第一次开标 01-第二次开标</param>
        /// <param name="stageIds">标段批次子阶段标识，多个以逗号分隔</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        List<ListStartOpeningTenderPackagePagesVo> ListStartOpeningTenderPackagePages(string accessToken
            , string isStartOpeningDecryptStatus
            , string bidDocumentDecryptionMethod
            , string openBidStartTime
            , string openStageType
            , string stageIds
            , ref string errorMessage);
  
    }
}
