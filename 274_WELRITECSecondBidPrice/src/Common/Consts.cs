using WELRITEC.BaseModel.User;

namespace WELRITEC.SecondBidPrice.Common
{
    /// <summary>
    /// 当前登录用户（FrmMain 打开时设置，服务请求和签章时读取）
    /// </summary>
    public class Consts
    {
        public static UserInfo UserInfo { get; set; }

        public static string UserName { get; set; }

        public static string Password { get; set; }

        public static string AccessToken { get; set; }
    }
}
