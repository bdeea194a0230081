/*
 * Shared table styling: row and title heights are compile-time constants, while colors and fonts
 * are public static fields that every table reads and any code can reassign.
 */
using System.Drawing;

namespace WELRITEC.Res
{
   public class TableStyles
    {
        
        public TableStyles()
        {
        }
        /// <summary>
        /// These are const, so their values are copied into every assembly that uses them at
        /// compile time, and changing them needs those assemblies rebuilt.
        /// </summary>
        public const int CELL_HEIGHT = 30;//单元格的默认高度
        public const int CELL_DOUBLE_LINES_HEIGHT =38 ;//双行单元格的默认高度

        public const int TITLE_CELL_HEIGHT = 35;//标题的高度
        public const int TOTAL_TITLE_CELL_HEIGHT = 40;


        public static Color TABLE_HEADER_BACKCOLOR = Color.FromArgb(237, 242, 246);//表头背景色
        public static Color TABLE_HEADER_FROCECOLOR = Color.FromArgb(51, 51, 51);//表头字体色
        public static Color TABLE_ALTERNATE_ROWCOLOR = Color.FromArgb(246, 246, 246);//表格隔行色
        public static Color TABLE_ACTIVITY_ROWCOLOR = Color.FromArgb(214, 230, 250);//表格选中行的颜色


        public static Color TABLE_CELL_FORCECOLOR = Color.FromArgb(51, 51, 51); //单元格的字体色
        public static Color TABLE_NOEIDTCELL_BACKCOLOR = Color.FromArgb(242, 242, 242);         //非编辑状态单元格的背景色
        public static Color TABLE_EIDTCELL_BACKCOLOR = Color.White;        //可编辑状态的单元格背景色
        public static Color TABLE_GRIDLINE_COLOR = Color.FromArgb(225, 225, 225);       //表格线的颜色


        /// <summary>
        /// Each font is a single shared instance sized 12 in pixels rather than points, so
        /// disposing it through any one table would affect every other user.
        /// </summary>
        public static Font TABLE_HEADER_FONT = new Font("Microsoft YaHei", 12, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
        public static Font TABLE_CELL_FONT = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));

        public static Color TABLE_BACKCOLOR = Color.White;//表格渲染区最底层的背景色

        public static Color TABLE_TOTALPRICECELL_BACKCOLOR = Color.SkyBlue;        //存储总价单元格的背景色
        public static Color TABLE_HIGHESTROW_COLOR = Color.FromArgb(255, 235, 156);//表格高亮行颜色
    }
}
