namespace WELRITEC.HomePage
{
    /// <summary>
    /// 会员类型（加入购物车时作为商品类型传给购物车服务）
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// 供应商会员
        /// </summary>
        GYSMember
    }
}
