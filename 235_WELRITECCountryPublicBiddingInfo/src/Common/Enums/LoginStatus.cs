/*
 * Login states: 0 for not logged in, then PersonalLogin (1) and OrgLogin (2).
 */
namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    public enum LoginStatus
    {
        NotLogin = 0,
        PersonalLogin,
        OrgLogin
    }
}
