namespace WELRITEC.StructuralIndicators.Model
{
    /// <summary>
    /// 评标办法按钮标签：控件名称、完整文字及其宽度（文字被遮挡时重新排列用）。
    /// Written from 130's uses (no part declares it).
    /// </summary>
    public class LableButtonItem
    {
        public string LBItemName { get; set; }

        public string LBItemText { get; set; }

        public int LBItemWidth { get; set; }
    }
}
