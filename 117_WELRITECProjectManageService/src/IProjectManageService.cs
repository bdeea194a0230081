using WELRITEC.ProjectManageService.Model;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService
{
    /// <summary>
    /// Every member takes the access token first and the ref errorMessage last, so callers must
    /// assign errorMessage before each call, because C# requires a ref argument to be definitely
    /// assigned. Paged list methods take pageNo and pageSize and hand back totalCount as an out
    /// string, not a number, so callers have to parse it. Because totalCount is out, every
    /// implementation has to assign it on every return path, failures included. Several members
    /// rely on overloads that differ only in how many string parameters they take.
    /// GetDepartListByDepartRoleName has three such overloads and InvitationSupplierSave has two.
    /// Adding or removing a string parameter on one of them can make calls resolve to a different
    /// overload or become ambiguous, so check all callers when changing these signatures. Save
    /// methods report a new id or number through out or ref arguments (bulletinIdNew,
    /// invitationIdNew, clarificationId, openUrl, prjNo) as well as through their return value, so
    /// callers have to read both.
    /// </summary>
    public interface IProjectManageService
    {
        /// <summary>
        /// 获取采购编号
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetTenderNoByRule(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询委托合同列表页面
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractNo">合同编号</param>
        /// <param name="contractName">合同名称</param>
        /// <param name="status">状态</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<ConsignoContract> GetContractListByPage(string accessToken, string contractNo, string contractName,
            string status, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        ///  查询工程项目列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="projectNo">项目编号</param>
        /// <param name="projectName">项目名称</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<BuildingProject> GetBuildingProjectListByPage(string accessToken, string projectNo, string projectName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 机构列表查询
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="departRoleName">部门名称</param>
        /// <param name="orgCode">机构编号</param>
        /// <param name="orgName">机构名称</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<BiddingOrganization> GetDepartListByDepartRoleName(string accessToken, string departRoleName, string orgCode, string orgName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 保存采购计划基础信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters">参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        string SaveBaseTenderProjectInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询采购实施基础信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId">采购计划id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        TenderProjectInfo QueryBaseTenderProjectInfo(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 保存采购计划部门信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters">参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        bool SaveTenderProjectDepartInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询采购实施部门信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId">采购计划id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        TenderProjectDepartInfo QueryTenderProjectDepartInfo(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 单条物料操作（新增或修改）
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string SaveSingleTenderMaterielInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 新增或更新采购物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderMaterielInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询采购计划物料列表分页
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<TenderMaterielInfo> ListTenderMateriePages(string accessToken, string parameters, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询采购计划物料列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">计划id</param>
        /// <param name="packId">包id</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<TenderMaterielInfo> ListTenderMaterie(string accessToken, string tenderId, string packId, ref string errorMessage);
        /// <summary>
        /// 删除采购计划物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="materialId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveTenderMaterielInfo(string accessToken, string materialId, ref string errorMessage);
        /// <summary>
        /// 保存包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SavePackageInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 删除包或包下物料
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemovePackage(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询包信息列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">计划id</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackageInfo> GetPackageList(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 保存物料限定价格信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="maxLimitedPrice"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveLimitedPriceInfo(string accessToken, string tenderId, string maxLimitedPrice, string isSetUpMaxLimitedPrice, ref string errorMessage);
        /// <summary>
        /// 保存计划是否分包
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">计划id</param>
        /// <param name="isPack">是否打包</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderProjectIsPack(string accessToken, string tenderId, string isPack, ref string errorMessage);
        /// <summary>
        /// 查询计划是否分包
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">计划id</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string QueryTenderProjectIsPack(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询物料限定价格信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId">计划id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        PackageInfo QueryLimitedPriceInfo(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询采购计划列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="tenderMethod"></param>
        /// <param name="qualificationMethod"></param>
        /// <param name="auditStatus"></param>
        /// <param name="createBeginTime"></param>
        /// <param name="createEndTime"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<TenderProjectInfo> ListTenderProjectPages(string accessToken, string tenderNo, string tenderName, string tenderMethod, string qualificationMethod, string auditStatus,
            string createBeginTime, string createEndTime, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询认领列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="tenderMethod"></param>
        /// <param name="qualificationMethod"></param>
        /// <param name="auditStatus"></param>
        /// <param name="createBeginTime"></param>
        /// <param name="createEndTime"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ClaimProjectInfo> ListClaimProjectPages(string accessToken, string tenderNo, string tenderName, string tenderMethod, string qualificationMethod, string auditStatus,
            string createBeginTime, string createEndTime, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 提交采购计划
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="submitTenderProjectDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SubmitTenderProjectInfo(string accessToken, SubmitTenderProjectDto submitTenderProjectDto, ref string errorMessage);
        /// <summary>
        /// 删除采购计划中的包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveProjectPackage(string accessToken, string tenderId, string packId, ref string errorMessage);
        /// <summary>
        /// 查询清单分类
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ProjectClassification> QueryTenderProjectClassification(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询采购实施菜单初始化
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        Types QueryTenderProjectInitInfo(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询公告集合
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderBulletinByTenderIdPagesVo> listTenderBulletinByTenderIdPages(string accessToken, string tenderId, string bulletinType, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询公告基本信息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="tenderId"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BaseTenderBulletinInfo BaseTenderBulletinInfo(string token, string tenderId, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 保存公告基本信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="projectMoney"></param>
        /// <param name="tenderId"></param>
        /// <param name="title"></param>
        /// <param name="bulletinIdNew"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBaseTenderBulletinInfo(string accessToken, string bulletinId, string bulletinType, string projectMoney, string tenderId, string title, out string bulletinIdNew, ref string errorMessage);
        /// <summary>
        /// 查询公告数量
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QueryTenderBulletinNumByTenderIdVo QueryTenderBulletinNumByTenderId(string accessToken, string tenderId, string bulletinType, ref string errorMessage);
        /// <summary>
        /// 删除公告
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveBulletinByBulletinId(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 查询公告扩展字段
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinExpandInfoVo QueryTenderBulletinExpandInfo(string accessToken, string bulletinId, string bulletinType, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询采购计划获取包和包下物料列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackCorrespondMaterielInfo> ListPackageMaterielInfo(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询公告未标记包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="paramater"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackageInfo> ListUnmarkedBulletinPackage(string accessToken, ListUnmarkedBulletinPackageParamater paramater, ref string errorMessage);
        /// <summary>
        /// 查询投标基本资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId">公告id</param>
        /// <param name="packId">包id</param>
        /// <param name="stageId">环节id</param>
        /// <param name="tenderId">计划id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<BidderQualification> ListBidderQualification(string accessToken, string bulletinId, string packId, string stageId, string tenderId, ref string errorMessage);
        /// <summary>
        /// 删除投标基本资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="qualificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveBidderQualificationByQualificationId(string accessToken, string qualificationId, ref string errorMessage);
        /// <summary>
        /// 保存投标基本资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidderQualificationListJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBidderQualificationInfo(string accessToken, string bidderQualificationListJson, ref string errorMessage);
        /// <summary>
        /// 保存单条投标基本资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidderQualificationJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveSingleBidderQualificationInfo(string accessToken, string bidderQualificationJson, ref string errorMessage);
        /// <summary>
        /// 查询投标基本资质包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackageInfo> ListQualificationPackage(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 查询投标资质页面初始化
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QualificationInitInfo GetTenderQualificationInitInfo(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询报价基本资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<BidderQualification> ListQuoteBidderQualificationTemplate(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询投标基本资质已经标记的包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <returns></returns>
        List<PackageInfo> ListMarkedBulletinPackage(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 复制资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packageInfo"></param>
        /// <returns></returns>
        bool CopyBidderQualification(string accessToken, PackageInfo packageInfo, List<PackageInfo> packageInfoList, ref string errorMessage);
        /// <summary>
        /// 查询公告监督纪检部门
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string QueryBulletinMonitorDepName(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 根据公告id保存纪检部门
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="depName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBulletinMonitorDepName(string accessToken, string bulletinId, string depName, ref string errorMessage);

        /// <summary>
        /// 保存公告扩展信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderBulletinExpandInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询投标文件递交信息菜单初始化
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinOpenInitInfo GetBulletinOpenInitInfo(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询文件递上递交渠道
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidDocumentSubmitChannelInitInfo GetBidDocumentSubmitChannelInitInfo(string accessToken, ref string errorMessage);
        /// <summary>
        /// 根据公告id查询投标文件信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidFileSubmitInfo QueryBidFileSubmitInfo(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 查询标书列表
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="tenderName">采购名称</param>
        /// <param name="tenderNo">采购编号</param>
        /// <param name="title">标书名称</param>
        /// <param name="fileQualificationType">文件资格类型</param>
        /// <param name="pageNo">分页页码</param>
        /// <param name="pageSize">分页条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<TenderDoc> ListTenderdocPages(string accessToken, string tenderName, string tenderNo, string title, string fileQualificationType, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询标书基本信息
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="procfileId">传入null或“”， 返回申请制作标书初始化信息 否则返回标书基本信息</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        TenderDocInfo QueryTenderDocInfo(string accessToken, string procfileId, ref string errorMessage);
        /// <summary>
        /// 保存标书文件包
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="makeBiddingFileParam">标书数据</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        string SaveTenderDocPackage(string accessToken, MakeBiddingFileParam makeBiddingFileParam, ref string errorMessage);
        /// <summary>
        /// 按标书id删除标书数据
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="procfileId">标书id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        bool RemoveTenderdocByProcfileId(string accessToken, string procfileId, ref string errorMessage);
        /// <summary>
        /// 标书下载列表
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="isOperation">是否是本省自己申请 true/false</param>
        /// <param name="orderBy">排序参数</param>
        /// <param name="procfileId">标书id</param>
        /// <param name="pageNo">分页页码</param>
        /// <param name="pageSize">分页条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<TenderDocDownloadInfo> ListTenderDocDownloadPages(string accessToken, string isOperation, string orderBy, string procfileId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);

        /// <summary>
        /// 查询中标人通知
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageIds">环节</param>
        /// <param name="tenderId">计划</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<TenderRecord> QueryTenderRecordList(string accessToken, string stageIds, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询中标通知书太汗
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId"></param>
        /// <param name="supplierId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QueryDocumentDetailVo QueryTenderRecordDetail(string accessToken, string stageId, string supplierId, ref string errorMessage);
        /// <summary>
        /// 查询中标人通知列表查看详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderId"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<TenderRecordDetail> QueryTenderRecordDetailList(string accessToken, int pageNo, int pageSize, string stageIds, string tenderId, out string totalCount, ref string errorMessage);

        /// <summary>
        /// 查询标书基本信息未标记包资格列表
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="fileQualificationType">文件资格类型</param>
        /// <param name="tenderId">计划id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<TenderDocPackage> ListUnmarkedTenderdocPackage(string accessToken, string fileQualificationType, string requestSource, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询标书基本信息已标记包资格列表
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="fileQualificationType">文件资格类型</param>
        /// <param name="tenderId">计划id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<TenderDocPackage> ListMarkedTenderdocPackage(string accessToken, string fileQualificationType, string tenderId, ref string errorMessage);
        /// <summary>
        /// 保存公告投标文件信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidFileSubmitInfoJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBidFileSubmitInfo(string accessToken, string bidFileSubmitInfoJson, ref string errorMessage);
        /// <summary>
        /// 根据公告id查询公告保证金支付渠道信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidDocumentSubmitChannel QueryBidDocumentSubmitChannel(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        ///  查询开标信息,根据公告Id
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinOpenInfo QueryBulletinOpenInfo(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 保存开标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinOpenInfoJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBulletinOpenInfo(string accessToken, string bulletinOpenInfoJson,ref string errorMessage);
        /// <summary>
        /// 根据公告id查询联系人信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinContactInfo QueryBulletinContactInformation(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 根据公告id保存保证金支付渠道信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBulletinContactInformation(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询保证金信息
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="tenderId">采购id</param>
        /// <param name="bizId">业务id</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="requestSource">请求源头（bid或changeBulletin）</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        TenderBailPriceBasicInfo QueryTenderBailPriceInfo(string accessToken, string tenderId, string bizId, string bulletinType, string requestSource, ref string errorMessage);
        /// <summary>
        /// 保存保证金信息
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="parameters">保证金参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        bool SaveTenderBailPriceInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询标书费用信息
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="bizId">业务id</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="tenderId">采购id</param>
        /// <param name="requestSource">请求源头（bid或changeBulletin）</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        QueryTenderDocumentPriceInfoVoModel QueryTenderDocumentPriceInfo(string accessToken, string bizId, string bulletinType, string tenderId, string requestSource, ref string errorMessage);
        /// <summary>
        /// 保存标书费用信息
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="parameters">标书费用参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        bool SaveTenderDocumentPriceInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询附件详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bizId"></param>
        /// <param name="fileType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<Attachments> GetFileDetail(string accessToken, string bizId, string fileType, ref string errorMessage);
        /// <summary>
        /// 查询公告制作列表分页
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="bulletinType">公告类型 </param>
        /// <param name="bulletinTitle">公告标题 </param>
        /// <param name="tenderName">采购名称 </param>
        /// <param name="pageNo">分页页码 </param>
        /// <param name="pageSize">分页条数</param>
        /// <param name="totalCount"> 总条数</param>
        /// <param name="errorMessage"> 错误信息</param>
        /// <returns></returns>
        List<ListTenderBulletinPagesVo> ListTenderBulletinPages(string accessToken, string bulletinType, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询公告发布列表分页
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="bulletinType">公告类型 </param>
        /// <param name="bulletinTitle">公告标题 </param>
        /// <param name="tenderName">采购名称 </param>
        /// <param name="pageNo">分页页码</param>
        /// <param name="pageSize">分页条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage"> 错误信息</param>
        /// <returns></returns>
        List<ListTenderBulletinPublishPagesVo> ListTenderBulletinPublishPages(string accessToken, string bulletinType, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 删除附件文件
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="fileId"></param>
        /// <param name="fileType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DelFile(string accessToken, string fileId, string fileType, ref string errorMessage);
        /// <summary>
        /// 公告制作 获取开标工具Url（项目经理角色才有权限）
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetOpenToolsUrl(string accessToken, bool isBulletin, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 根据公告id提交公告信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SubmitTenderBulletin(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 公告上传cms
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool UploadCms(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 查询中标候选人公告制作列表分页
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderBulletinPagesVo> GetCandidateBulletinMadeListPages(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询中标候选人公告发布列表分页
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderBulletinPublishPagesVo> GetPublishCandidateBulletinListPages(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询中标结果公示公告制作列表分页
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderBulletinPagesVo> GetResultBulletinMadeListPages(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询中标结果公告发布列表分页
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderBulletinPublishPagesVo> GetPublishResultBulletinListPage(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询公告表全部信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QueryAllBulletinInfoVo QueryAllBulletinInfo(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 查询公告表及扩展表全部信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        Dictionary<string, string> QueryAllBulletinRuleInfo(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 获取开评标驱动任务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packId">包Id</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        ProjectDriveTask GetProjectDriveTask(string accessToken,string packId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书数量获取下一个版本号
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationType">公告类型</param>
        /// <param name="tenderId">采购计划ID</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        QueryTenderInvitationNumByTenderIdVo QueryTenderInvitationNumByTenderId(string accessToken, string invitationType, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书列表分页
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="invitationType">公告类型</param>
        /// <param name="title">标题</param>
        /// <param name="tenderName">采购名称</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="totalCount">总数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<ListTenderInvitationPagesVo> ListTenderInvitationPages(string accessToken, string invitationType, string title, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 根据计划id查询邀请书列表分页
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="invitationType">邀请书类型</param>
        /// <param name="tenderId">计划ID</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<ListTenderInvitationByTenderIdPagesVo> ListTenderInvitationByTenderIdPages(string accessToken, string invitationType, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 根据部门角色名称查询部门列表分页
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="departName"></param>
        /// <param name="departRoleName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<DepartRoleNameInfo> GetDepartListByDepartRoleName(string accessToken, string departName, string departRoleName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 获取邀请书供应商信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<InvitationSupplierInfo> QueryInvitationSupplierList(string accessToken, string invitationId, string stageId, ref string errorMessage);
        /// <summary>
        ///删除邀请书
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveInvitationIByInvitationId(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书基本信息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="tenderId">计划Id</param>
        /// <param name="invitationId">邀请书Id，新增为空</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        BaseTenderBulletinInfo QueryBaseTenderInvitationInfo(string token, string tenderId, string invitationId, ref string errorMessage);
        /// <summary>
        /// 保存邀请书供应商信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="strSupplierInfoList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool InvitationSupplierSave(string accessToken, string invitationId, string strSupplierInfoList, ref string errorMessage);
        /// <summary>
        /// 保存邀请书基本信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="invitationType"></param>
        /// <param name="projectMoney"></param>
        /// <param name="tenderId"></param>
        /// <param name="title"></param>
        /// <param name="invitationIdNew"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBaseTenderInvitationInfo(string accessToken, string invitationId, string invitationType, string projectMoney, string tenderId, string title, out string invitationIdNew, ref string errorMessage);
        /// <summary>
        /// 查询邀请书扩展字段
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId">邀请书主键ID</param>
        /// <param name="invitationType">邀请书类型</param>
        /// <param name="tenderId">采购计划ID</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        BulletinExpandInfoVo QueryTenderInvitationExpandInfo(string accessToken, string invitationId, string invitationType, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书未标记包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="paramater"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackageInfo> ListUnmarkedInvitationPackage(string accessToken, ListUnmarkedInvitationPackageParamater paramater, ref string errorMessage);
        /// <summary>
        /// 保存邀请书扩展信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderInvitationExpandInfo(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询邀请书文件费用信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bizId">邀请书Id</param>
        /// <param name="invitationType">邀请书类型</param>
        /// <param name="tenderId">计划id</param>
        /// <param name="requestSource">bid或ChangeBulletin</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QueryTenderDocumentPriceInfoVoModel QueryTenderDocumentPriceInfoInvitation(string accessToken, string bizId, string invitationType, string tenderId, string requestSource, ref string errorMessage);
        /// <summary>
        /// 保存邀请书文件费用信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderDocumentPriceInfoinvitation(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 查询投标基本资质包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackageInfo> ListQualificationPackageInvitation(string accessToken, string bulletinId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书投标基本资质
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="packId"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<BidderQualification> ListBidderQualificationInvitation(string accessToken, string invitationId, string packId, string stageId, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询投标环节
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidDocumentSubmitChannelInitInfo GetBidDocumentSubmitChannelInitInfoInvitation(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询邀请书基本信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidFileSubmitInfo QueryBidFileSubmitInfoInvitation(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 保存邀请书投标文件信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidFileSubmitInfoJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBidFileSubmitInfoInvitation(string accessToken, string bidFileSubmitInfoJson, ref string errorMessage);
        /// <summary>
        /// 查询开标初始化信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinOpenInitInfo GetInvitationOpenInitInfo(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询邀请书保证金支付渠道
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bizId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidDocumentSubmitChannel QueryBidDocumentSubmitChannelInvitation(string accessToken, string bizId, ref string errorMessage);
        /// <summary>
        /// 查询开标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bizId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinOpenInfo QueryBulletinOpenInfoInvitation(string accessToken, string bizId, ref string errorMessage);
        /// <summary>
        /// 保存邀请书开标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="InvitationOpenInfoJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveInvitationOpenInfo(string accessToken, string InvitationOpenInfoJson,ref string errorMessage);
        /// <summary>
        /// 查询保证金信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="bizId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="requestSource"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        TenderBailPriceBasicInfo QueryTenderBailPriceInfoInvitation(string accessToken, string tenderId, string bizId, string bulletinType, string requestSource, ref string errorMessage);
        /// <summary>
        /// 保存保证金信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderBailPriceInfoInvitation(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        ///查询归口监督纪检部门
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId">邀请书ID</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string QueryInvitationMonitorDepName(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 根据邀请书id保存纪检部门
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="depName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveInvitationMonitorDepName(string accessToken, string invitationId, string depName, ref string errorMessage);
        /// <summary>
        /// 查询联系人信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BulletinContactInfo QueryInvitationContactInformation(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 保存联系人信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBulletinContactInformationInvitation(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 获取组织机构信息列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="jsonParamater"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<DepartRoleNameInfo> GetDepartListByDepartRoleName(string accessToken, string jsonParamater,out string totalCount, ref string errorMessage);
        /// <summary>
        /// 邀请书供应商保存
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool InvitationSupplierSave(string accessToken, string parameters, ref string errorMessage);
        /// <summary>
        /// 提交邀请书信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SubmitTenderInvitation(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 查询应标供应商花名册列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidderTenderInvitationDetailedVo GetTenderInvitationDetailed(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 查询包供应商花名册列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackSupplierInfo> ListInvitationSupplierRoster(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书追加供应商信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<AddTenderInvitationSupplierDetailedVo> GetAddTenderInvitationSupplierDetailed(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 追加邀请书供应商
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool InvitationAppendSupplierSave(string accessToken, string parameters,  ref string errorMessage);
        /// <summary>
        /// 查询邀请书表全部信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        QueryAllBulletinInfoVo QueryAllInvitationInfo(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 查询邀请书表及扩展表全部信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        Dictionary<string, string> QueryAllInvitationRuleInfo(string accessToken, string invitationId, ref string errorMessage);
        /// <summary>
        /// 查询变更公告列表分页
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        List<ChangeBulletinListVo> GetChangeBulletinList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 删除变更公告
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteChangeBulletin(string accessToken, string changeBulletinId, ref string errorMessage);
        /// <summary>
        /// 查询变更公告菜单初始化
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        ChangeBulletinInfo GetChangeBulletinInfo(string accessToken, string changeBulletinId, ref string errorMessage);
        /// <summary>
        /// 新增变更公告
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="addChangeBulletinDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string addChangeBulletin(string accessToken, ChangeBulletinInfo addChangeBulletinDto, ref string errorMessage);
        /// <summary>
        /// 查询审核人或审核角色列表根据部门用户
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="realName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<AuditorInfo> GetUserDepartByUserIdsRoleIds(string accessToken, string realName, int pageNo, int pageSize, string nodeId, string processDefinitionId, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 根据计划id查询包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackInfo> GetChangeBulletinPackInfoByTenderId(string accessToken, string tenderId,  ref string errorMessage);
        /// <summary>
        /// 提交变更公告
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SubmitChangeBulletin(string accessToken, string changeBulletinId, ref string errorMessage);
        /// <summary>
        /// 查询问题澄清列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListClarificationQuestionPagesVo> ListClarificationQuestionPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询澄清列表（答疑/变更）
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListClarificationPagesVo> ListClarificationPages(string accessToken,string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询投标答疑列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListClarificationPagesVo> ListBidClarificationPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 保存回答澄清
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="questionDetailIdList"></param>
        /// <param name="questionIdList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveAnwserClarificationInfo(string accessToken, string clarificationId, List<string> questionDetailIdList, List<string> questionIdList, ref string errorMessage);
        /// <summary>
        /// 修改澄清
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        ClarificationInfo GetEditClarificationInfo(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 删除下澄清通知
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveClarificationInfo(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 关联包查询
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="packIdList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ClarificationPackInfoVo> GetClarificationPackInfo(string accessToken, string tenderId, List<string> packIdList, ref string errorMessage);
        /// <summary>
        /// 答疑公告制作 获取开评标工具Url
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetOpenToolsUrlClarification(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 变更公告制作 获取开评标工具Url
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetOpenToolsUrlChange(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 查询审核状态
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string QueryClarificationAuditStatus(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetClarificationVesionNumber(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 保存澄清
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationInfo"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveClarificationInfo(string accessToken, SaveClarificationInfoDto clarificationInfo, out string clarificationId, out string openUrl, ref string errorMessage);
        /// <summary>
        /// 提交澄清信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SubmitClarificationInfo(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 查询接收澄清列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListClarificationReceiptVo> ListClarificationReceipt(string accessToken, string clarificationId, ref string errorMessage);
        /// <summary>
        /// 查询供应商列表答疑信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidClarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListClarificationReplyVo> GetBidClarificationSupplierInfo(string accessToken, string bidClarificationId, ref string errorMessage);
        /// <summary>
        /// 查询评标言论列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderExplorationPagesVo> ListTenderExplorationPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 删除评标
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveExplorationById(string accessToken, string id, ref string errorMessage);
        /// <summary>
        /// 查询未标记包
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="fileQualificationType"></param>
        /// <param name="packIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<UnmarkedExplorationPackageListVo> GetUnmarkedExplorationPackageList(string accessToken, string tenderId, string fileQualificationType, string packIds, ref string errorMessage);
        /// <summary>
        /// 查询所有环节供应商信息（开标时的）
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="noticeId"></param>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<SupplierExplorationInfo> GetSupplierExplorationInfo(string accessToken, string noticeId, string stageIds, ref string errorMessage);
        /// <summary>
        /// 保存评标中标人
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="saveExplorationDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string SaveWinningBidder(string accessToken, SaveExplorationDto saveExplorationDto, ref string errorMessage);
        /// <summary>
        /// 查询评标中标
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="noticeId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        BidtExplorationTenderExplorationNoticeVo GetTenderExplorationById(string accessToken, string noticeId, ref string errorMessage);
        /// <summary>
        /// 保存评标
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="saveExplorationInfoDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveExplorationInfo(string accessToken, SaveExplorationInfoDto saveExplorationInfoDto, ref string errorMessage);
        /// <summary>
        /// 查询工程项目列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="approvalNo"></param>
        /// <param name="projectNo"></param>
        /// <param name="projectName"></param>
        /// <param name="createUser"></param>
        /// <param name="auditStatus"></param>
        /// <param name="useStatus"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ConstructionProjectMain> GetBuildingProjectPages(string accessToken, string approvalNo, string projectNo, string projectName, string createUser, string auditStatus, string useStatus, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 初始化多阶段类型组
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="gropCode"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        ProjectClassificationIndustry InitMultiStageTypeGroup(string accessToken, string gropCode, ref string errorMessage);
        /// <summary>
        /// 根据工程项目Id查询
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        ConstructionProject GetBuildingProjectById(string accessToken, string id, ref string errorMessage);
        /// <summary>
        /// 保存工程项目
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveBuildingProject(string accessToken, string parameters, ref string prjNo, ref string errorMessage);
        /// <summary>
        /// 删除工程项目
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool RemoveBuildingProjectById(string accessToken, string id, ref string errorMessage);
        /// <summary>
        /// 同时查询工程项目关联的采购计划
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="constructionProjectId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<TenderProjectInfo> GetBuildingProjectTenderProjectList(string accessToken, string constructionProjectId, int total, int pageNo, int pageSize,
            out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询流程变量 通用
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        Dictionary<string, string> GetGeneralFileVarInfo(string accessToken, string tenderNoNumber, ref string errorMessage);
        /// <summary>
        /// 查询采购计划已配置用户列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListTenderProjectUserListVo> ListTenderProjectUserList(string accessToken, string tenderId, ref string errorMessage);
        /// <summary>
        /// 查询可分配用户列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="distributionUserListDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListDistributionUserListVo> ListDistributionUserList(string accessToken, ListDistributionUserListDto distributionUserListDto, ref string errorMessage);
        /// <summary>
        /// 保存采购计划人员
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="saveTenderProjectUser"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveTenderProjectUser(string accessToken, SaveTenderProjectUserDto saveTenderProjectUser, ref string errorMessage);
        /// <summary>
        /// 删除采购计划人员
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderProjectUserId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteTenderProjectUser(string accessToken, string tenderProjectUserId, ref string errorMessage);
        /// <summary>
        /// 分配采购计划人员
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="distributionTenderProjectUser"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DistributionTenderProjectUser(string accessToken, DistributionTenderProjectUserDto distributionTenderProjectUser, ref string errorMessage);
        /// <summary>
        /// 投标待办
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="processName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<RuTask> GetBidTodoList(string accessToken, string tenderNo, string tenderName, string processName,
            int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 投标已办
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<RuTask> GetBidDoneList(string accessToken, string tenderNo, string tenderName,
            int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 开评标根据环节Id查询环节名称和持续时间
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageIdList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<SelectStageTimeRuleInfoByStageIdVo> GetSelectStageTimeRuleInfoByStageIdList(string accessToken, List<string> stageIdList, ref string errorMessage);
        /// <summary>
        /// 查询某个月开标列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="currentDate"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<GetCertainMonthOpeningListVo> GetCertainMonthOpeningList(string accessToken, string currentDate, ref string errorMessage);
        /// <summary>
        /// 获取菜单Html
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ModuleItem> GetMenu(string accessToken, ref string errorMessage);
        /// <summary>
        /// 查询审核人或审核角色列表根据部门用户（变更公告列表选择审核人所用方法）
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="nodeId"></param>
        /// <param name="processDefinitionKey"></param>
        /// <param name="realName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ApproverInfo> GetUserDepartByUserIdsRoleId(string accessToken, string nodeId, string processDefinitionKey, string departName, string realName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 根据流程定义key查找流程节点名称
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="processDefinitionKey"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetNodeNameByProcessDefinitionKey(string accessToken, string processDefinitionKey, ref string errorMessage);
        /// <summary>
        /// 委托合同详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contract"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PretenderingConsignContractPageVo> GetContractByPage(string accessToken, PretenderingConsignContractPageDto contract,out string totalCount,ref string errorMessage);
        /// <summary>
        /// 保存委托合同
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="consignContract"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool SaveContract(string accessToken, PretenderingConsignContractDto consignContract,ref string errorMessage);
        /// <summary>
        /// 委托合同详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        PretenderingConsignContractDto GetContract(string accessToken, string contractId, ref string errorMessage);
        /// <summary>
        /// 删除委托合同
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteConstractById(string accessToken, string contractId, ref string errorMessage);
        /// <summary>
        /// 获取关联计划状态
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetRelevanceTenderProjectStatus(string accessToken, string contractId, ref string errorMessage);
        /// <summary>
        /// 获取委托合同关联的采购计划列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<GetEntrustContractTenderProjectListVo> GetEntrustContentTenderProjectList(string accessToken, string contractId, int pageNo,int pageSize,out string totalCount,ref string errorMessage);
        /// <summary>
        /// 取消或者作废委托合同
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="operationType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DiscardOrInvalidContract(string accessToken, string contractId,string operationType,ref string errorMessage);
        /// <summary>
        /// 查询分管领导异议（立项）列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="objectionMode"></param>
        /// <param name="supplierName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListManagerRaiseObjectionPagesVo> ListManagerRaiseObjectionPages(string accessToken, string tenderNo, string tenderName,string objectionMode, string supplierName, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询风控部异议（评标）列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="objectionMode"></param>
        /// <param name="createUser"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<ListRiskDepartObjectionPagesVo> ListRiskDepartObjectionPages(string accessToken, string tenderNo, string tenderName, string objectionMode, string createUser, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 查询收费文件列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="managerName"></param>
        /// <param name="department"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<QueryAllChargingFileListVo> QueryAllChargingFileList(string accessToken, string tenderNo,string managerName,string department,int pageNo,int pageSize,out string totalCount,ref string errorMessage);
        /// <summary>
        /// 例外事项列表查询
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<GetExceptionListVo> GetExceptionList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 例外事项选取包查询
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackInfo> GetExpectionChoicePackageInfo(string accessToken, string tenderId, string stageIds, ref string errorMessage);
        /// <summary>
        /// 删除例外事项
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="exceptionId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteExpectionInfo(string accessToken, string exceptionId, ref string errorMessage);
        /// <summary>
        /// 根据例外事项Id查询详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="exceptionId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        GetExceptionPackByExceptionIdListVo GetExceptionByExceptionId(string accessToken, string exceptionId, ref string errorMessage);
        /// <summary>
        /// 保存例外事项
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="saveExceptionDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string SaveException(string accessToken, SaveExceptionDto saveExceptionDto, ref string errorMessage);
        /// <summary>
        /// 查询暂停招标信息列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<GetStopbiddingBulletinListVo> GetStopbiddingBulletinList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 删除暂停招标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stopbiddingBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteStopbiddingInfo(string accessToken, string stopbiddingBulletinId, ref string errorMessage);
        /// <summary>
        /// 查询暂停招标信息回记录
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stopbiddingBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        GetStopbiddingRecordInfoVo GetStopbiddingRecordInfo(string accessToken, string stopbiddingBulletinId, ref string errorMessage);
        /// <summary>
        /// 保存暂停招标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="saveStopbiddingRecordDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string SaveStopbiddingRecord(string accessToken, SaveStopbiddingRecordDto saveStopbiddingRecordDto, ref string errorMessage);
        /// <summary>
        /// 查询暂停招标已经标记的包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackInfo> GetStopbiddingChoicePackageInfo(string accessToken, string tenderId, string stageIds, ref string errorMessage);
        /// <summary>
        /// 查询暂停招标公告Id
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stopbiddingRecordId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GetStopbiddingBulletinId(string accessToken, string stopbiddingRecordId, ref string errorMessage);
        /// <summary>
        /// 提交暂停招标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stopbiddingBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool submitStopbiddingBulletin(string accessToken, string stopbiddingBulletinId, ref string errorMessage);

        /// <summary>
        /// 查询重新招标列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<GetRebiddingRecordListVo> GetRebiddingRecordList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
        /// <summary>
        /// 删除重新招标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="rebiddingRecordId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        bool DeleteRebiddingRecordByRebiddingRecordId(string accessToken, string rebiddingRecordId, ref string errorMessage);
        /// <summary>
        /// 查询重新招标信息详情
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="rebiddingRecordId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        GetRebiddingRecordInfoByRebiddingRecordIdVo GetRebiddingRecordInfoByRebiddingRecordId(string accessToken, string rebiddingRecordId, ref string errorMessage);
        /// <summary>
        /// 查询重新招标选取包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<PackInfo> GetRebiddingRecordPackInfo(string accessToken, string tenderId, string stageIds, string rebiddingRecordId, ref string errorMessage);
        /// <summary>
        /// 保存重新招标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="saveRebiddingRecordDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string SaveRebiddingRecord(string accessToken, SaveRebiddingRecordDto saveRebiddingRecordDto, ref string errorMessage);
        /// <summary>
        /// 查询重新招标回购买人数信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<RebiddingRecordPackInfo> GetRebiddingRecordBuyerNumberList(string accessToken, string stageIds, ref string errorMessage);
        /// <summary>
        /// 查询重新招标续用供应商
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="departName"></param>
        /// <param name="supplierIds"></param>
        /// <param name="stageId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        List<RebiddingSupplierInfo> GetContinueToUseSupplier(string accessToken, string departName, string supplierIds, string stageId, int pageNo, int pageSize, out string totalCount, ref string errorMessage);
    }
}
