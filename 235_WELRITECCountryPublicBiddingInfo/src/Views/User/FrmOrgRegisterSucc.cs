namespace WELRITEC.CountryPublicBiddingInfo.Views.User
{
    /// <summary>
    /// 单位注册提交成功的提示：注册信息待平台审核，审核通过后即可登录。
    /// </summary>
    public class FrmOrgRegisterSucc : FrmNoticeDialog
    {
        public FrmOrgRegisterSucc()
            : base("注册成功", "单位注册信息已提交，平台审核通过后即可用注册的账号登录。")
        {
            this.Name = "FrmOrgRegisterSucc";
        }
    }
}
