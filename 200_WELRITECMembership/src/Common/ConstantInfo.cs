/*
 * Declares two enums: one numbering every ordering of one, two or three of the letters P, S and C
 * from 0 to 14, and one naming QR-code login types.
 */
namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 显示账号密码或者地址栏的情况
    /// </summary>
    public enum ShowLoginType
    {
        #region 枚举值
        P = 0,
        S = 1,
        C = 2,
        PS = 3,
        SP = 4,
        PC = 5,
        CP = 6,
        SC = 7,
        CS = 8,
        PSC = 9,
        PCS = 10,
        SCP = 11,
        SPC = 12,
        CPS = 13,
        CSP = 14
        #endregion
    }

    public enum QRCodeLoginTypeEnum
    {
        EZETLogin,
        NewPlatformLogin,
        ZZHLLogin,
    }
}
