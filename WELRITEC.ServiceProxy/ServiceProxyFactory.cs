using WELRITEC.CommonService;

namespace WELRITEC.ServiceProxy
{
    /// <summary>
    /// 服务代理工厂：各业务控制器由此取得公共服务（182 的 CommonServiceNormal）
    /// </summary>
    public class ServiceProxyFactory
    {
        public static ICommonServiceNormal Create()
        {
            return CommonServiceNormalFactory.GetCommonService();
        }
    }
}
