/*
 * Lists the sign-in methods; Password, the first member, is the default.
 */
namespace WELRITEC.BaseModel.User
{
    public enum UserLoginMode
    {
        //// 用户名/密码登录
        Password,

        Ca,

        //// 扫描登录
        Scan,

        //// 扫码登录（招标管家的登录窗口）
        QRCode
    }
}
