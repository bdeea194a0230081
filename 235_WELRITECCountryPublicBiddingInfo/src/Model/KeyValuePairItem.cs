namespace WELRITEC.CountryPublicBiddingInfo.Model
{
    /// <summary>
    /// 下拉框选项：显示文本（Key）与取值（Value）
    /// </summary>
    public class KeyValuePairItem
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
