/*
 * Declares the client contract for a toolbox service: reporting device login and logout, managing
 * a personal bulletin subscription, listing and counting bulletins, and buying VIP or product
 * packages through orders and payments. Most members take the caller's identity (a user name or
 * user id), an access token and a password, plus a ref string lInfo that carries header error
 * information back beside the return value. Every parameter is typed string, including page size,
 * page number, times, counts and type codes. Callers must therefore format numbers and dates
 * themselves, and must parse any numeric or status meaning out of the returned strings.
 */
using System.Collections.Generic;
using WELRITEC.ToolService.Model;

namespace WELRITEC.ToolService
{
    /// <summary>
    /// The caller identity is named userName or username in some members and userId in others, so
    /// callers must pass whichever value each signature asks for. ToolServiceFactory.GetToolService
    /// is the shown way to get an instance of this interface.
    /// </summary>
    public interface IToolService
    {
        #region 设备信息

        /// <summary>
        /// 用户登陆和注销
        /// </summary>
        /// <param name="devicelId">设备号Appkey</param>
        /// <param name="userName">用户名</param>
        /// <param name="platformId">操作平台0为win7</param>
        /// <param name="toolId">工具箱应用名称</param>
        /// <param name="toolVersion">工具箱版本号</param>
        /// <param name="deciveSystem">操作系统版本</param> 
        /// <param name="activityType">活动类型1为登陆，2为注销</param>
        /// <param name="orgCode">计算机电脑码</param>
        /// <param name="companyName">公司名</param>
        /// <param name="coordinate">物理位置坐标</param>
        /// <param name="position">所处的城市省市</param>
        /// <param name="lInfo">头部错误信息</param>
        bool UserLoginOrLogout(string devicelId, string userName,
            string platformId, string toolId, string toolVersion, string deciveSystem, 
            string activityType, string orgCode, string companyName, string coordinate,string position, ref string lInfo);

        #endregion

        #region 工具箱信息

        #region 索引编码与通知公告
        /// <summary>
        /// 提交个性化订阅
        /// </summary>
        /// <param name="keywords">关键字</param>
        /// <param name="regions">地区id集合</param>
        /// <param name="industryTypes">行业类型id集合</param>
        bool SubmitSubscribeInfo(string userName, string accessToken, string password, string keywords, string regions,
                    string industryTypes, ref string lInfo);

        /// <summary>
        /// 获取个性化订阅信息
        /// </summary>
        SubscribeInfo GetSubscribeInfo(string username, string accessToken, string password, ref string lInfo);

        /// <summary>
        /// 获取通知通告列表
        /// </summary>
        /// <param name="searchWord">搜索关键字</param>
        /// <param name="keywords">个性化订阅关键字</param>
        /// <param name="regions">个性化订阅地区类型</param>
        /// <param name="industryTypes">个性话订阅行业类型</param>
        /// <param name="bulletinType">消息类型0为非个性化订阅，1为个性化订阅 </param>
        /// <param name="pageSize">页面显示大小</param>
        /// <param name="pageNum">当前页码</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">截止时间</param>
        /// <param name="bulletinSourceId">通知通告源id</param>
        /// <param name="lInfo">头部错误信息</param>
        List<Bulletin> GetBulletinList(string username, string accessToken, string password, string searchWord, string keywords,
           string regions, string industryTypes, string bulletinType, string pageSize, string pageNum, string startTime, string endTime, string bulletinSourceId, ref string lInfo);
        /// <summary>
        /// 获取通知通告详细信息
        /// </summary>
        BulletinInfo GetBulletinInfo(string username, string accessToken, string password, string bulletinId, ref string lInfo);

        #endregion

        #region VIP购买

        #region VIP购买账户信息
        /// <summary>
        /// 发送6位手机验证码
        /// </summary>
        bool SentVerificationCode(string phoneNum, ref string lInfo);

        /// <summary>
        /// 验证手机验证码
        /// </summary>
        string VerificationIdentityByTelphoneNum(string phoneNum, string verificationCode, ref string lInfo);
        /// <summary>
        /// 获取用户vip账户信息
        /// </summary>
        UserVipInfo GetUserVipInfo(string userId, string accessToken, string password, ref string lInfo);
        #endregion

        #region 工具箱通工通告和索引编码数量


        /// <summary>
        /// 工具箱通知通告和索引编码总数量
        /// </summary>
        int GetBulletinTotalCount(ref string lInfo);

        /// <summary>
        /// 返回个性订阅的总数
        /// </summary>
        /// <param name="keywords">每次关键字</param>
        /// <param name="regions">地区</param>
        /// <param name="industryTypes">行业类型</param>
        /// <param name="lInfo">头部信息</param>

        int GetSubBulletinTotalCount(string keywords, string regions, string industryTypes, ref string lInfo);

        /// <summary>
        /// 今日通知总数
        /// </summary>
        int GetTodayBulletinCount(string starTime, string endTime, ref string lInfo);

        /// <summary>
        /// 获取索引编码通知通告数量
        /// </summary>
        int GetBulletinCountBySourceId(string bulletinSourceId, ref string lInfo);

        /// <summary>
        /// bulletinTotalCount is a string, while the count methods above return int. A count taken
        /// from GetBulletinTotalCount must therefore be turned into a string before it is passed
        /// here, for example 42 becomes "42".
        /// </summary>
        List<BulletinSourceInfo> GetBulletinSourceInfoList(string userId, string accessToken, string password, string bulletinTotalCount, ref string lInfo);

        #endregion

        #region VIP购买信息套餐


        /// <summary>
        /// 获取VIP信息套餐
        /// </summary>
        List<VipSetMeal> GetVipSetMealList(string userId, string accessToken, string password, ref string lInfo);

        #region 支付方式与支持类型
        /// <summary>
        /// 获取支付方式
        /// </summary>
        List<PayModeInfo> GetPayTypes(string username, string accessToken, string password, ref string lInfo);



        /// <summary>
        /// 创建订单ID
        /// </summary>
        string CreateVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo,
            string invoiceTitle, string invoiceTaxNum, string mailboxUrl,
            string setMealType, ref string lInfo);

        /// <summary>
        /// Takes the same arguments as CreateVipPayOrder except the ref lInfo, and it returns void.
        /// A caller gets neither a result nor header information from this call through its
        /// signature, so any outcome has to be checked afterwards with methods such as
        /// GetPayInfoListByOrderNo.
        /// </summary>
        void PayVipPayOrder(string username, string accessToken, string password, string payMode, string orderNo,
           string invoiceTitle, string invoiceTaxNum, string mailboxUrl,
           string setMealType);
        #endregion

        #endregion

        #region 支付流水和结算清单


        /// <summary>
        /// 获取指定订单编号的支付情况
        /// </summary>
        List<VipPayInfo> GetPayInfoListByOrderNo(string userId, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// 取消指定订单号
        /// </summary>
        bool CancelPayOrderNo(string userId, string accessToken, string password, string orderNo, ref string lInfo);

        /// <summary>
        /// Returns the same VipPayInfo type as GetPayInfoListByOrderNo, but it is selected only by
        /// userId, so the list is not narrowed to a single order number.
        /// </summary>
        List<VipPayInfo> GetPayInfoListByUserId(string userId, string accessToken, string password, ref string lInfo);


        /// <summary>
        /// 获取用户订单的信息
        /// </summary>
        List<UserOrderInfo> GetUserOrderInfoByUserId(string userId, string accessToken, string password, ref string lInfo);
        #endregion


        #endregion


        /// <summary>
        /// 根据产品类型获取数据套餐
        /// </summary>
        /// <param name="productType">产品类型类型代号</param>
        List<VipSetMeal> GetSetMealListByProductType(string userId, string accessToken, string password, string productType, ref string lInfo);

        /// <summary>
        /// 生成订单ID
        /// </summary>
        string CreatePayOrder(string userId, string accessToken, string password, string mailbox, string payModeId,
     string invoiceTitle, string taxpayerIdentificationNumber, string setMealType, string productType, string orderNo, ref string lInfo);
        /// <summary>
        /// 更改用户的订单状态
        /// </summary>
        void SetOrdeStaterByOrderId(string userId, string accessToken, string password, string orderId,
            string orderServiceStatus, ref string lInfo);

        /// <summary>
        /// The four filters are all free-form strings. orderServiceStatus has the same name as the
        /// value that SetOrdeStaterByOrderId writes, so an order updated there can be looked up
        /// here by that status.
        /// </summary>
        List<UserOrderInfo> GetProductOrderList(string userId, string accessToken, string password,
  string productType, string setMealType, string orderStatus, string orderServiceStatus, ref string lInfo);

        /// <summary>
        /// This is the product-type counterpart of GetPayInfoListByUserId and returns the same
        /// VipPayInfo type, selected by userId and productType together.
        /// </summary>
        List<VipPayInfo> GetUserPayInfoListByProductType(string userId, string accessToken, string password,
            string productType, ref string lInfo);

        /// <summary>
        /// 支付订单
        /// </summary>
        void PayProductOrderOnLine(string username, string accessToken, string password, string payMode, string orderNo,
           string invoiceTitle, string invoiceTaxNum, string mailboxUrl,
           string setMealType, string productType);
        #endregion

    }
}
