namespace WELRITEC.BidQualification.Common
{
    /// <summary>
    /// 表格中合并的一段单元格：行号、起止单元格序号、显示的文字，表头单元格用表头样式
    /// </summary>
    public class UnionCellsInfo
    {
        public int RowIndex { get; set; }

        public int UnionStartCellIndex { get; set; }

        public int UnionEndCellIndex { get; set; }

        public string ShowInfo { get; set; }

        public bool IsHeader { get; set; }
    }
}
