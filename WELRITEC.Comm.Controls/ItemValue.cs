namespace WELRITEC.Comm.Controls
{
    /// <summary>
    /// 列表项：显示 Value，TagString 为其代码
    /// </summary>
    public class ItemValue
    {
        /// <summary>
        /// 列表项
        /// </summary>
        /// <param name="value">显示的名称</param>
        /// <param name="tagString">代码</param>
        /// <param name="width">显示宽度（由列表控件自行布局，此处不用）</param>
        public ItemValue(string value, string tagString, int width)
        {
            Value = value;
            TagString = tagString;
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public string TagString { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
