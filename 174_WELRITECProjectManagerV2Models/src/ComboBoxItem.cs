namespace WELRITEC.ProjectManagerV2Models
{
    /// <summary>
    /// 下拉框的一项：编码（Key）和显示的名称（Value），下拉框显示 ToString（名称）。
    /// 261、264、032 的查询条件下拉框使用。
    /// </summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(object key, string value)
        {
            Key = key;
            Value = value;
        }

        public object Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
