using System.Collections.Generic;
using WELRITEC.PublicBiddingInfoService.Model;


namespace WELRITEC.PublicBiddingInfoService
{
    /// <summary>
    /// 发布投标相关信息接口
    /// </summary>
    public partial interface IPublicBiddingInfoService
    {
        /// <summary>
        /// 获取该用户的公告统计列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">关键字</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>List<CountryNoticeStatisticalInfo></returns>
        List<CountryNoticeStatisticalInfo> GetNoticeStatisticalInfo(string username, string accessToken, string password, string keyword, string startTime, string endTime, ref string lInfo);

        /// <summary>
        /// 获取该用户的公告统计
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">关键字</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>CountryNoticeStatisticalInfo</returns>
        CountryNoticeStatisticalInfo GetNoticeStatisticalInfo(string username, string accessToken, string password, string keyword, string startTime, string endTime, string noticeType, ref string lInfo);
        /// <summary>
        /// 获取公告信息列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">关键字查询</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="publishState">发布状态</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="onlyMyself">是否只查询自己的公告信息</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> List<CountryNotice></returns>
        List<CountryNotice> GetNoticelist(string username, string accessToken, string password, string keyword, string noticeType, string publishState, string startTime, string endTime, string pageNo, string pageSize, string onlyMyself, out string totalCount, ref string lInfo);

        /// <summary>
        /// 获取招标项目和标段列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">查询关键字</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> List<CountryTenderProjectBidSections></returns>
        List<CountryTenderProjectBidSections> GetNoticeTenderProjectAndBidSectionList(string username, string accessToken, string password, string keyword, string noticeType, string startTime, string endTime, ref string lInfo);

        /// <summary>
        ///根据公告Id获取公告信息
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="noticeId">公告Id </param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> CountryNoticeInfo </returns>
        CountryNoticeInfo GetNoticeInfo(string username, string accessToken, string password, string noticeId, ref string lInfo);

        /// <summary>
        /// 获取单纯资格预审公告信息
        /// </summary>
        /// <param name="lInfo">日志信息</param>
        CountryNoticeInfo GetSelectionNoticeInfo(string username, string accessToken, string password, string noticeId, ref string lInfo);

        /// <summary>
        /// 获取中标候选人公告
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="noticeId">公告Id</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> CountryWinCandidateNoticeInfo </returns>
        CountryWinCandidateNoticeInfo GetWinCandidateNoticeInfo(string username, string accessToken, string password, string noticeId, ref string lInfo);

        /// <summary>
        /// 获取中标结果公告信息 和 获取无流标公告信息方法
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="noticeId">公告Id</param>
        /// <param name="associatedId">关联Id</param>
        /// <param name="lInfo">日志信息</param>
        CountryWinBidNoticeInfo GetWinBidNoticeInfo(string username, string accessToken, string password, string noticeId, string associatedId, ref string lInfo);

        /// <summary>
        /// 根据公告Id获取变更公告
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="noticeId">公告Id</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> CountryChangeNoticeInfo </returns>
        CountryChangeNoticeInfo GetChangeNoticeInfoById(string username, string accessToken, string password, string noticeId, ref string lInfo);
        /// <summary>
        /// 根据合同公告Id获取合同公告详细
        /// </summary>
        ContractNoticeInfo GetContractNoticeInfoById(string username, string accessToken, string password, string noticeId, ref string lInfo);
        
       /// <summary>
        /// 获取专家抽取公告的公告列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">关键字</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> List<CountryNotice></returns>
        List<CountryNotice> GetCanExpertNoticeList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo);

        /// <summary>
        /// 通过机构名称机构代码获取电子交易中心列表(包含上级名称、下级数量)
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="orgType">机构类型（1、甲方机构 2、供应商机构 3、电子交易中心 4、代理服务机构）多个以逗号分隔</param>
        /// <param name="searchOrgName">机构名称</param>
        /// <param name="searchOrgCode">机构组织机构代码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>List<SupplierInfo> </returns>
        List<SupplierInfo> GetOrgInfoList(string username, string accessToken, string password, string orgType, string searchOrgName, string searchOrgCode, string pageSize, string pageNo, out string totalCount, ref string lInfo);

        /// <summary>
        /// 获取招标项目编号
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="password">登入密码(该值也可以为空)</param>
        /// <param name="accessToken">访问令牌(该值也可以为空)</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>返回招标项目编号</returns>
        string GetTenderProjectCode(string userName, string password, string accessToken, ref string lInfo);

        /// <summary>
        /// 获取当前用户招标项目列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">查询关键字</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> List<CountryTenderProject></returns>
        List<CountryTenderProject> GetMyTenderProjectPageList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo);

        /// <summary>
        /// 获取标段编码(调用公告接口时使用)
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="password">登入密码(该值也可以为空)</param>
        /// <param name="accessToken">访问令牌(该值也可以为空)</param>
        /// <param name="tenderProjectCode">招标项目编码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>返回标段编码</returns>
        string GetBidSectionCode(string userName, string password, string accessToken, string tenderProjectCode, ref string lInfo);

        /// <summary>
        /// 获取当前招标项目下的标段列表
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">访问令牌(该值也可以为空)</param>
        /// <param name="tenderProjectCode">招标项目编号</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>List<CountryBidSectionInfo></returns>
        List<CountryBidSectionInfo> GetTenderBidSectionList(string userName, string password, string accessToken, string tenderProjectCode, string noticeType, out string totalCount, ref string lInfo);

        /// <summary>
        /// 修改招标项目前获取招标项目信息 根据招标项目编码返回招标项目相关信息
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="tenderProjectCode">招标项目编码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> CountryTenderProjectBidSections </returns>
        CountryTenderProjectBidSections GetCTenderProjectDetail(string username, string accessToken, string password, string tenderProjectCode, ref string lInfo);


        /// <summary>
        /// 删除标段
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="tenderProjectCode">招标项目编码</param>
        /// <param name="bidSectionCode">标段编码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> bool </returns>
        bool DeleteTenderBidSection(string username, string accessToken, string password, string tenderProjectCode, string bidSectionCode, ref string lInfo);

        /// <summary>
        /// 修改项目对话框获取招标项目详细信息
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="tenderProjectCode">招标项目编码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> CountryTenderProjectBidSections </returns>
        CountryTenderProjectBidSections GetTenderProjectDetailByCode(string username, string accessToken, string password, string tenderProjectCode, ref string lInfo);

        /// <summary>
        /// 删除招标项目
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="tenderProjectCode">招标项目编码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> bool </returns>   
        bool DeleteTenderProject(string username, string accessToken, string password, string tenderProjectCode, ref string lInfo);

        /// <summary>
        /// 删除公告
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="noticeId">公告Id</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> bool </returns>
        bool DeleteNoticeById(string username, string accessToken, string password, string noticeId, string noticeType, ref string lInfo);

        /// <summary>
        /// 撤销公告
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="noticeId">公告Id</param>
        /// <param name="noticeType">公告类型</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>bool</returns>
        bool RevocationNoticeById(string username, string accessToken, string password, string noticeId, string noticeType, ref string lInfo);



        /// <summary>
        /// 获取该用户是否在发布公告前支付
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>string</returns>
        string GetUserBulletinPublicationTimes(string username, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 查询支付方式
        /// </summary>
        /// <param name="username">登録用户名称</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>支付方式列表</returns>
        List<PayModeInfo> GetPayTypes(string username, string accessToken, string password, ref string lInfo);


        /// <summary>
        /// 获取套餐信息
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">密码</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>List<PackAgeInfo></returns>
        List<PackAgeInfo> GetPackAgeInfos(string username, string accessToken, string password, ref string lInfo);
    
         /// <summary>
        /// 创建发布投标信息订单
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">密码</param>
        /// <param name="payType">流程类型Id(服务器上流程类型列表ID)</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="payModeId">支付方式Id</param>
        /// <param name="orderNo">订单号</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>PayOrderInfo</returns>
        PayOrderInfo CreateBulletinPayOrder(string username, string accessToken, string password, string payType, string packAgedId, string linker, string linkTel, string payModeId, string orderNo, string invoiceId, string isPostInvoice, string mailAddress, string recipient, string recipientTel, ref string lInfo);

        /// <summary>
        /// 创建订单
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="payType">流程类型</param>
        /// <param name="payMode">支付方式</param>
        /// <param name="openTicket">是否开发票</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="taxNo">税号</param>
        /// <param name="email">邮件地址</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="orderNo">订单号</param>
        /// <param name="mealsId">套餐Id</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns>PayOrderInfo</returns>
        PayOrderInfo CreateBulletinPayOrder(string username, string accessToken, string password, string payType, string payMode, string openTicket, string invoiceTitle, string taxNo, string email, string linker, string linkTel, string orderNo, string mealsId, ref string lInfo);


        /// <summary>
        /// 网银支付
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="payModeId">支付方式Id</param>
        /// <param name="orderNo">订单号</param>
        void PayBulltinOrderByEBank(string username, string accessToken, string password, string payModeId, string orderNo, 
            string payExtinfoId, string payConfigId, string orderName, string payMode);

        /// <summary>
        /// 根据订单编码获取发布公告支付信息
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="lInfo">日志信息</param>
        BulletinPayInfo GetBidDocPayInfoListByOrderNo(string username, string accessToken, string password,
            string orderNo, ref string lInfo);



        /// <summary>
        /// 获取缴费记录列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">关键字</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> List<PaymentRecord></returns>  
        List<PaymentRecord> GetPaymentRecordList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo);

        /// <summary>
        /// 获取签章记录列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <param name="keyword">关键字</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="lInfo">日志信息</param>
        /// <returns> List<SignatureRecord></returns>  
        List<SignatureRecord> GetSignatureRecordList(string username, string accessToken, string password, string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo);

        /// <summary>
        /// 获取该用户的广告列表
        /// </summary>
        /// <param name="username">用户名称</param>
        /// <param name="accessToken">令牌</param>
        /// <param name="password">登陆密码</param>
        /// <returns>List<AdsInfo></returns>
        List<AdsInfo> GetAds(string username, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 公告图片轮播
        /// </summary>
        /// <param name="imgsMd5">当前缓存MD5</param>
        /// <param name="type">类型（图片、文字）</param>
        List<RoundAds> GetRoundAdsList(string imgsMd5, string type, ref string lInfo);

        /// <summary>
        /// Records one statistics entry for a carousel advertisement and returns whether the call
        /// succeeded. Like GetRoundAdsList, and unlike the other members of this contract, it takes
        /// no username, access token or password, so it can be called before any login. Every
        /// argument is a string, including the IP address, client version and info type, so the
        /// caller formats these values itself and the signature does not check them. lInfo is
        /// passed by ref, as in the other members, so whatever log text the caller passes in can be
        /// replaced or added to by the implementation.
        /// </summary>
        bool RoundAdsStatisticsInfo(string adsId, string ipAddress, string clientVersion, string infoType,
            ref string lInfo);
    }
}
