namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// 报价输入（043 的 WaterMarkTextBox 按输入类型校验键入的内容）
    /// </summary>
    public class PriceController
    {
        /// <summary>
        /// 报价输入框可输入的格式
        /// </summary>
        public enum KeyBordType
        {
            /// <summary>数字验证（不校验键入）</summary>
            数字验证,
            /// <summary>金额：至多 12 位整数、2 位小数</summary>
            金额,
            /// <summary>整数</summary>
            整数,
            /// <summary>面积：至多 8 位整数、6 位小数</summary>
            面积,
            /// <summary>数字，小数位数为 otherDigitCount</summary>
            无验证,
            /// <summary>汉字、字母和数字</summary>
            最大长度无验证
        }
    }
}
