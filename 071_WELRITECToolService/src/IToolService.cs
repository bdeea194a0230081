using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.ToolService.Model;

namespace WELRITEC.ToolService
{
    public interface IToolService
    {
        /// <summary>
        /// 用户登录或退出
        /// </summary>
        /// <param name="devicelId">手机设备号</param>
        /// <param name="userName">用户账户磨人为手机号码</param>
        /// <param name="platformId">平台id（固定0）</param>
        /// <param name="toolId">工具ID（详见附录--工具列表）</param>
        /// <param name="toolVersion">工具版本</param>
        /// <param name="deciveSystem">手机系统（如：ios，android）</param>
        /// <param name="activityType">活动类型(01-登陆,02-退出)</param>
        /// <param name="orgCode">分配机构编码</param>
        /// <param name="companyName">分配机构名称</param>
        /// <param name="coordinate">经纬度(纬度,经度)</param>
        /// <param name="position">定位信息</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool UserLoginOrLogout(string devicelId, string userName, string platformId, string toolId, string toolVersion, string deciveSystem, string activityType, string orgCode, string companyName, string coordinate, string position, ref string lInfo);

        /// <summary>
        /// 提交 新增、修改订阅信息
        /// </summary>
        /// <param name="userName">移动端用户账户名称为手机号码</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="keywords">关键词（可以用中英文逗号，分号隔开）</param>
        /// <param name="regions">地区(多个地区用 逗号,分隔)，填写中文名称，地区级别市北京 + 天津 + 重庆 + 香港 + 澳门 + 安徽 + 福建 + 甘肃 + 广东 + 广西 + 贵州 + 海南 + 河北 + 河南 + 黑龙江 + 湖北 + 湖南 + 吉林 + 江西 + 江苏 + 辽宁 + 内蒙古 + 宁夏 + 青海 + 山东 + 山西 + 陕西 + 上海 + 四川 + 台湾 + 新疆 + 西藏 + 云南 + 浙江排除的地区（throwRegions）用者 + 调用 GetRegions 方法获得。</param>
        /// <param name="industryTypes">行业分类（GetIndustryTypes方法）多个分类用逗号分隔</param>
        ///<param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        bool SubmitSubscribeInfo(string userName, string accessToken, string password, string keywords, string regions, string industryTypes, ref string lInfo);

        /// <summary>
        /// 获取订阅信息
        /// </summary>
        /// <param name="username">网站账户</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        SubscribeInfo GetSubscribeInfo(string username, string accessToken, string password, ref string lInfo);

        ///<summary>
        /// 获得公告列表
        ///</summary>
        ///<param name="username">网站账户</param>
        ///<param name="searchWord">某段关键字</param>
        ///<param name="keywords">一列专业关键字</param>
        ///<param name="regions">精准到市的区域信息多个分类用逗号分隔</param>
        ///<param name="bulletinType">公告类型（01：招标 02： 资格预审 03：竞标 04：中标 05：其他 ）</param>
        ///<param name="pageSize">每页大小</param>
        ///<param name="pageNum">第几页</param>
        ///<param name="startTime">发布时间起始时间（YYYY-MM-DD）</param>
        ///<param name="endTime">发布时间结束时间（YYYY-MM-DD）</param>
        ///<param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        ///<returns>招标具体信息</returns>
        List<Bulletin> GetBulletinList(string username, string accessToken, string password, string searchWord, string keywords, string regions, string industryTypes, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo);

        /// <summary>
        /// 获得公告详情
        /// </summary>
        /// <param name="username">网站账户</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        BulletinInfo GetBulletinInfo(string username, string accessToken, string password, string bulletinId, ref string lInfo);

        /// <summary>
        /// 发送验证码到手机
        /// </summary>
        /// <param name="phoneNum">手机号</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        bool SentVerificationCode(string phoneNum, ref string lInfo);

        /// <summary>
        /// 验证手机验证码
        /// </summary>
        /// <param name="phoneNum">手机号</param>
        /// <param name="verificationCode">验证码</param>
        /// <param name="lInfo"> 成功返回token字符串， 失败返回错误原因</param>
        /// <returns></returns>
        string VerificationIdentityByTelphoneNum(string phoneNum, string verificationCode, ref string lInfo);

        /// <summary>
        /// 获取个人信息（vip会员和非会员）
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">调用登录服务获取的token</param>
        /// <param name="lInfo">入参是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        UserVipInfo GetUserVipInfo(string userId, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 获取公告总数
        /// </summary>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        int GetBulletinTotalCount(ref string lInfo);

        /// <summary>
        /// 获取订阅公告数
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="regions"></param>
        /// <param name="industryTypes"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        int GetSubBulletinTotalCount(string keywords, string regions, string industryTypes, ref string lInfo);

        /// <summary>
        /// 获取当日公告数
        /// </summary>
        /// <param name="starTime"></param>
        /// <param name="endTime"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        int GetTodayBulletinCount(string starTime, string endTime, ref string lInfo);

        /// <summary>
        /// 获取公告数by 渠道ID
        /// </summary>
        /// <param name="bulletinSourceId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        int GetBulletinCountBySourceId(string bulletinSourceId, ref string lInfo);

        /// <summary>
        /// 获得招标数目来源分析
        /// </summary>
        /// <returns></returns>
        List<BulletinSourceInfo> GetBulletinSourceInfoList(string userId, string accessToken, string password, string bulletinTotalCount, ref string lInfo);

        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <param name="devicelId">手机设备号</param>
        /// <param name="userName">用户账户磨人为手机号码</param>
        /// <param name="platformId">平台id（固定0）</param>
        /// <param name="toolId">工具ID（详见附录--工具列表）</param>
        /// <param name="toolVersion">工具版本</param>
        /// <param name="deciveSystem">手机系统（如：ios，android）</param>
        /// <param name="activityType">活动类型(03-获取时间一级入口,04-获取时间二级入口)</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool GetTimeV2(string devicelId, string userName, string platformId, string toolId, string toolVersion, string deciveSystem, string activityType, ref string lInfo);

        /// <summary>
        /// 获取vip会员套餐列表
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">调用登录服务获取的token</param>
        /// <param name="lInfo">入参是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<VipSetMeal> GetVipSetMealList(string userId, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <param name="username">网站账户</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<PayModeInfo> GetPayTypes(string username, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 创建vip支付订单
        /// </summary>
        /// <param name="username">网站账户</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="payMode">支付方式</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="invoiceTaxNum">发票纳税人识别码</param>
        /// <param name="mailboxUrl">邮箱</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        string CreateVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType, ref string lInfo);

        /// <summary>
        /// 支付vip会员套餐的账单
        /// </summary>
        /// <param name="username">网站账户</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="payMode">支付方式</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="invoiceTaxNum">发票纳税人识别码</param>
        /// <param name="mailboxUrl">邮箱</param>
        void PayVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType);

        /// <summary>
        /// 根据订单编号获取支付信息列表
        /// </summary>
        /// <param name="orderNo">订单编号</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<VipPayInfo> GetPayInfoListByOrderNo(string userId, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// 取消支付订单
        /// </summary>
        /// <param name="orderNo">订单Id</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        bool CancelPayOrderNo(string userId, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// 根据用户Id获取支付信息列表
        /// </summary>
        /// <param name="userId">支付订单Id</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<VipPayInfo> GetPayInfoListByUserId(string userId, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 根据用户Id获取订单详情
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="lInfo">入参是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<UserOrderInfo> GetUserOrderInfoByUserId(string userId, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 根据产品套餐类型获取套餐详情
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="productType">产品类型（详见附录--产品列表）</param>
        /// <param name="lInfo">入参是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<VipSetMeal> GetSetMealListByProductType(string userId, string accessToken, string password, string productType, ref string lInfo);

        /// <summary>
        /// 创建产品套餐订单
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="mailbox">邮箱地址</param>
        /// <param name="payModeId">付款方式ID</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="taxpayerIdentificationNumber">发票纳税人识别码：</param>
        /// <param name="setMealType">套餐类型ID：</param>
        /// <param name="productType">产品类型（详见附录--产品列表）</param>
        /// <param name="orderNo">付款订单编号(空则服务端创建)</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        string CreatePayOrder(string userId, string accessToken, string password, string mailbox, string payModeId, string invoiceTitle, string taxpayerIdentificationNumber, string setMealType,  string productType, string orderNo, ref string lInfo);

        /// <summary>
        /// 设置订单服务状态（进行中，已完成）
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="orderId">订单Id</param>
        /// <param name="orderServiceStatus">订单服务状态（01进行中，02已完成）</param>
        /// <param name="lInfo">是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        void SetOrdeStaterByOrderId(string userId, string accessToken, string password, string orderId, string orderServiceStatus, ref string lInfo);

        /// <summary>
        /// 获取产品订单列表
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="productType">产品类型（详见附录--产品列表）</param>
        /// <param name="setMealType">套餐类型ID</param>
        /// <param name="orderStatus">订单状态（01待支付，02支付失败，03支付成功）</param>
        /// <param name="orderServiceStatus">订单服务状态（01进行中，02已完成）</param>
        /// <param name="lInfo">入参是否成功 true 时，lInfo为"成功" 为false时，lInfo为提示信息</param>
        /// <returns></returns>
        List<UserOrderInfo> GetProductOrderList(string userId, string accessToken, string password, string productType, string setMealType, string orderStatus, string orderServiceStatus, ref string lInfo);

        /// <summary>
        /// 根据用户Id、产品类型获取支付信息列表
        /// </summary>
        /// <param name="userId">网站账户ID</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="password">会员MD5加密后的密码（转大写）如果是Api调用Key=null</param>
        /// <param name="productType">产品类型（详见附录--产品列表）</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<VipPayInfo> GetUserPayInfoListByProductType(string userId, string accessToken, string password, string productType, ref string lInfo);

        /// <summary>
        /// 支付产品的账单
        /// </summary>
        /// <param name="username">网站账户</param>
        /// <param name="accessToken">会员认证token（如果是api调用）</param>
        /// <param name="payMode">支付方式</param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="invoiceTaxNum">发票纳税人识别码</param>
        /// <param name="mailboxUrl">邮箱</param>
        void PayProductOrderOnLine(string username, string accessToken, string password, string payMode, string orderNo, string invoiceTitle, string invoiceTaxNum, string mailboxUrl, string setMealType, string productType);
    }
}
