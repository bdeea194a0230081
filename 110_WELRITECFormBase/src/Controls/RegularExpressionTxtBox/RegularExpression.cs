namespace WELRITEC.FormBase.Controls.RegularExpressionTxtBox
{
    /// <summary>
    /// 可用的正则表达式
    /// </summary>
    public enum RegularExpression
    {
        /// <summary>
        /// 长度检查
        /// </summary>
        Lengthcheck = 0,
        /// <summary>
        /// 固定电话
        /// </summary>
        TelPhone = 1,
        /// <summary>
        /// 传真(固定电话)
        /// </summary>
        FixedTel = 2,
        /// <summary>
        /// 邮箱
        /// </summary>
        Email = 3,
        /// <summary>
        /// 邮政编码
        /// </summary>
        PostalCode = 4,
        /// <summary>
        /// 身份证
        /// </summary>
        IDcard = 5,
        /// <summary>
        /// 纯数字(无符号)
        /// </summary>
        Number = 6,
        /// <summary>
        /// 可以输入固话或者手机号码
        /// </summary>
        TelAndMob = 7,
        /// <summary>
        /// 不校验（配置中无此名）
        /// </summary>
        None = 8,
        /// <summary>
        /// 中文
        /// </summary>
        Chinese = 9,
        /// <summary>
        /// 电话（固话或手机）
        /// </summary>
        Phone = 10
    }
}
