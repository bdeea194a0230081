namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// 单元格的Style类
    /// </summary>
    public class UCellStyle
    {
        /// <summary>
        /// 设置单元格度
        /// </summary>
        public double CellWidth
        {
            get;
            set;
        }

        /// <summary>
        /// StyleName
        /// 复制模板单元格对象用的样式名称
        /// </summary>
        public string CellStyle
        {
            get;
            set;
        }
    }
}
