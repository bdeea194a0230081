/*
 * Holds the data for one spreadsheet cell and the choices for header and footer alignment.
 * CellInfo works out its row height from shared AsposeHelper settings, depending on whether the
 * cell is a header. HorizontalAlign pairs a PageNumberStyle code with a display name.
 */
using System.Collections.Generic;

namespace Comm.Library.AsposeHelper.View
{
   /// <summary>
   /// RowHeight is not stored. Each read returns AsposeHelper.HeaderRowHeight or DataRowHeight
   /// according to IsHeader, so a change to those values shows up on the next read.
   /// </summary>
   internal sealed class CellInfo
    {

        /// <summary>
        /// 单元格的样式
        /// </summary>
        public string CellStyle { get; set; }

        /// <summary>
        /// 单元格的值
        /// </summary>
        public string CellValue { get; set; }

        /// <summary>
        /// 行的高度
        /// </summary>
        public int RowHeight { get { return IsHeader ? AsposeHelper.HeaderRowHeight : AsposeHelper.DataRowHeight; } }

        /// <summary>
        /// 是否是表头
        /// </summary>
        public bool IsHeader { get; set; }

    }

   /// <summary>
   /// 页眉页脚的对齐方式
   /// </summary>
   internal sealed class HorizontalAlign
   {
       /// <summary>
       /// 页眉对齐方式代码
       /// </summary>
       public string Code { get; set; }

       /// <summary>
       ///  页眉页脚对齐方式名称
       /// </summary>
       public string AlignName { get; set; }

       /// <summary>
       /// Each call builds a new three-item list, ordered left, center, right. Callers can change
       /// their copy without affecting other callers.
       /// </summary>
       public static List<HorizontalAlign> GetHorizontalAlignList()
       {
           var result = new List<HorizontalAlign>()
           {
               new HorizontalAlign() {Code = Model.PageNumberStyle.LeftStyleStr, AlignName = "左对齐"},
               new HorizontalAlign() {Code = Model.PageNumberStyle.CenterStyleStr, AlignName = "居中对齐"},
               new HorizontalAlign() {Code = Model.PageNumberStyle.RightStyleStr, AlignName = "右对齐"}
           };
           return result;
       }
   }
}
